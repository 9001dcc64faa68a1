/*
 * Holds device usage counts for the span of a using block, so that Dispose gives back exactly what
 * the constructor took. Each constructor asks DeviceController to raise the count on the object it
 * is given. It keeps the reference only when the returned count is nonzero. IsEnable then tells
 * the caller whether anything was acquired. AutoCriticalSectionInvoke pairs IncrementRefInvoke in
 * its constructor with DecrementRefInvoke in Dispose for a controller-wide count.
 */
using System;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// 排他制御を自動で行う
    /// </summary>
    public class AutoCriticalSection : IDisposable
    {
        /// <summary>
        /// Each of these four references is non-null only when its count was actually taken, and
        /// Dispose releases exactly the non-null ones.
        /// </summary>
        Device m_device = null;
        StorageDevice m_storagedevice = null;
        HIDDevice m_hiddevice = null;
        AudioDevice m_audiodevice = null;
        DeviceObjectKind m_objectkind = DeviceObjectKind.Unknown;

        /// <summary>
        /// 保存したオブジェクトがカウントされているどうか
        /// </summary>
        /// <returns></returns>
        public bool IsEnable()
        {
            // True when at least one count is held; a false result means the object must not be
            // used inside the block.
            if (m_device != null || m_storagedevice != null || m_hiddevice != null || m_audiodevice != null)
            {
                return true;
            }
            return false;
        }

        public AutoCriticalSection(Device device)
        {
            if (DeviceController.IncrementRef(device) != 0)
            {
                m_device = device;
            }
        }
        /// <summary>
        /// Counts the parent device first and then the sub-object chosen by objectkind. If the
        /// sub-object count fails, or the kind is unrecognized (for example Unknown), the parent
        /// count is given back and nothing is held.
        /// </summary>
        public AutoCriticalSection(Device device, DeviceObjectKind objectkind)
        {
            m_objectkind = objectkind;
            if (DeviceController.IncrementRef(device) != 0)
            {
                m_device = device;
                switch (objectkind)
                {
                    case DeviceObjectKind.Storage:
                        {
                            if (DeviceController.IncrementRef(device.storageDev) != 0)
                            {
                                m_storagedevice = device.storageDev;
                                // Returning here skips the rollback below, so both the parent and
                                // sub-object counts stay held.
                                return;
                            }
                            break;
                        }
                    case DeviceObjectKind.Hid:
                        {
                            if (DeviceController.IncrementRef(device.hidDev) != 0)
                            {
                                m_hiddevice = device.hidDev;
                                return;
                            }
                            break;
                        }
                    case DeviceObjectKind.Audio:
                        {
                            if (DeviceController.IncrementRef(device.audioDev) != 0)
                            {
                                m_audiodevice = device.audioDev;
                                return;
                            }
                            break;
                        }
                    default:
                        break;
                }
                // Releases the parent count taken above, so a partial acquisition never leaks a
                // count.
                DeviceController.DecrementRef(device);
                m_device = null;
            }
        }
        public AutoCriticalSection(StorageDevice storagedevice)
        {
            if (DeviceController.IncrementRef(storagedevice) != 0)
            {
                m_storagedevice = storagedevice;
            }
        }
        public AutoCriticalSection(HIDDevice hiddevice)
        {
            if (DeviceController.IncrementRef(hiddevice) != 0)
            {
                m_hiddevice = hiddevice;
            }
        }
        public AutoCriticalSection(AudioDevice audiodevice)
        {
            if (DeviceController.IncrementRef(audiodevice) != 0)
            {
                m_audiodevice = audiodevice;
            }
        }

        /// <summary>
        /// Releases the sub-object before the parent, which is the reverse of how the two-argument
        /// constructor acquired them.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (m_storagedevice != null)
            {
                DeviceController.DecrementRef(m_storagedevice);
            }
            if (m_hiddevice != null)
            {
                DeviceController.DecrementRef(m_hiddevice);
            }
            if (m_audiodevice != null)
            {
                DeviceController.DecrementRef(m_audiodevice);
            }
            if (m_device != null)
            {
                DeviceController.DecrementRef(m_device);
            }
        }
    }

    /// <summary>
    /// 排他制御を自動で行う けどここは、すべてのデバイスに対する書き込み禁止フラグの立てる場所なので注意
    /// </summary>
    public class AutoCriticalSectionInvoke : IDisposable
    {
        bool enable;
        /// <summary>
        /// 書き込み禁止フラグが正常に立ったか
        /// </summary>
        /// <returns></returns>
        public bool IsEnable()
        {
            return enable;
        }

        public AutoCriticalSectionInvoke()
        {
            // A zero result means the flag was not raised; IsEnable reports this through enable.
            if (DeviceController.IncrementRefInvoke() == 0)
            {
                enable = false;
            }
            else
            {
                enable = true;
            }
        }

        void IDisposable.Dispose()
        {
            DeviceController.DecrementRefInvoke();
        }
    }
}
