/*
 * Keeps one shared controller that lists devices through the weltaro device manager COM object,
 * holds the supported ones in connectDeviceList, and binds each audio-capable device to one
 * microphone name and one speaker name. Manager callbacks reach DeviceNotifyInfo; connect and
 * disconnect events are queued by StartProcessEvent and replayed on a worker thread, which sends
 * manager calls to invokeControl's thread through BeginInvoke. When an audio device arrives or
 * leaves, background delegates poll the name lists for up to ten seconds and shift the per-kind
 * bindings. GetInstance must run first, StartDeviceNotify begins events, and Dispose tears down in
 * a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DSS.DeviceOperation
{
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using DSS.DSSLogger;

    public class DeviceController : IDisposable
    {
        #region Const
        /// <summary>
        /// Log tag used by ReleaseProcess and Dispose; the other log calls take the class name from
        /// reflection instead.
        /// </summary>
        const string CLASS_NAME					= "DeviceController";

        /// <summary>
        /// Name fragments searched for inside endpoint names after spaces are stripped and both
        /// sides are lowercased. The fragments hold no spaces, so an endpoint name written with
        /// spaces between the words still matches.
        /// </summary>
        const string minozaDirectrecMic       = "MicrophoneControl(DR)";
        const string minozaDVRMic             = "MicrophoneControl(DVR)";
        /// <summary>
        /// Shared by the microphone and speaker classifiers and always tested last, so a name that
        /// also holds a DR or DVR fragment is classed as that kind, not as USB.
        /// </summary>
        const string usbAudioDevice            = "USB";

        const string minozaDirectrecSpeaker   = "SpeakerControl(DR)";
        const string minozaDVRSpeaker         = "SpeakerControl(DVR)";

        /// <summary>
        /// Counted as a DVR name in both the microphone and the speaker classification and in both
        /// free-name searches.
        /// </summary>
        const string minozaDVRAudio           = "AudioControl(DVR)";

        /// <summary>
        /// Model names excluded by IsSupportedDevice; they are compared exactly and
        /// case-sensitively with the name a Device reports.
        /// </summary>
        const string ModelNameDS4000           = "DS-4000";
        const string ModelNameDS3300           = "DS-3300";
        const string ModelNameDR2000           = "DR-2000";
        const string ModelNameDR1000           = "DR-1000";
        #endregion
        public const int WM_USER = 1024;

        /// <summary>
        /// Set only by GetInstance. It is cleared when construction throws or when
        /// RestartDeviceManager cannot recreate the manager. The static wait methods and callbacks
        /// read it directly.
        /// </summary>
        private static DeviceController devControllerInstance = null;
        /// <summary>
        /// Set at the start of ReleaseProcess and never cleared. From then on OnDeviceNotify drops
        /// every callback and no connection events are raised.
        /// </summary>
        internal bool endProcess = false;
        weltaro.IOLDeviceManager deviceManager = null;
        DeviceNotifyInfo deviceNotify = null;
        weltaro.COLDMEnumDevice enumDev = null;
        /// <summary>
        /// Cookie returned by Advise and later handed to Unadvise in ReleaseProcess;
        /// RestartDeviceManager overwrites it when it advises the new manager.
        /// </summary>
        uint cookieAdvise = 0;

        /// <summary>
        /// Work passed to this control's BeginInvoke runs on the thread that owns its handle, which
        /// is the thread that built the controller, not on the COM callback or worker thread.
        /// </summary>
        System.Windows.Forms.Control invokeControl = null;

        /// <summary>
        /// Holds supported devices only. Additions from connect events and all removals take
        /// lockDeviceList, and so does the reference counting. Several lookups read the list
        /// directly.
        /// </summary>
        List<Device> connectDeviceList = new List<Device>();
        /// <summary>
        /// ReleaseProcess polls this list every 100 ms with no timeout, so every thread added
        /// through AddReleaseThread must later call RemoveReleaseThread or shutdown never finishes.
        /// </summary>
        List<Thread> releaseThreadList = new List<Thread>();

        /// <summary>
        /// Microphone names seen in the last enumeration. The wait methods keep it current by
        /// appending new names and removing or replacing names that vanish.
        /// </summary>
        List<string> audioMicDeviceList = null;
        /// <summary>
        /// Each list holds one entry per known name of that kind, and matchingDevice is the Device
        /// bound to that name or null. Binding a new name or removing one moves the bindings along
        /// the list's positions rather than looking devices up by name.
        /// </summary>
        List<AudioDeviceMatchCondition> audioDVRMicMatchingList = new List<AudioDeviceMatchCondition>();
        List<AudioDeviceMatchCondition> audioDRMicMatchingList = new List<AudioDeviceMatchCondition>();
        List<AudioDeviceMatchCondition> audioUSBMicMatchingList = new List<AudioDeviceMatchCondition>();

        List<string> audioSpeakerDeviceList = null;
        List<AudioDeviceMatchCondition> audioDVRSpeakerMatchingList = new List<AudioDeviceMatchCondition>();
        List<AudioDeviceMatchCondition> audioDRSpeakerMatchingList = new List<AudioDeviceMatchCondition>();
        List<AudioDeviceMatchCondition> audioUSBSpeakerMatchingList = new List<AudioDeviceMatchCondition>();

        /// <summary>
        /// Set by StartDeviceNotify; until then no connection event is raised. RestartDeviceManager
        /// clears it so the next StartDeviceNotify replays the devices it re-enumerated.
        /// </summary>
        bool startEvent = false;

        /// <summary>
        /// Serializes Dispose. ReleaseProcess nulls deviceManager, so a second Dispose only logs.
        /// </summary>
        object lockDispose = new object();

        /// <summary>
        /// Raw callback parameters waiting for OnProcessEventList. Every access takes
        /// lockProcessEventList.
        /// </summary>
        List<EventParam> processEventList = new List<EventParam>();
        object lockProcessEventList = new object();
        /// <summary>
        /// Current replay worker. StartProcessEvent starts a new one only when this one is not in
        /// the Running state.
        /// </summary>
        Thread processEventListThread = null;

        /// <summary>
        /// Counter behind the static IncrementRefInvoke, DecrementRefInvoke and CanRemoveInvoke
        /// wrappers.
        /// </summary>
        ObjectExclusion invokeexclusion = new ObjectExclusion();
        object lockDeviceList = new object();

        //　Windowsがデバイスを認識したときDeviceController.GetNowInstanceで
        //　インスタンス化した時にCが動作しバグが発生するのでインスタンス化を初期化する
        static DeviceController()
        {
        }

        /// <summary>
        /// Builds all state in order: manager, invoke control, device list, audio lists and
        /// bindings, then the notification sink. The device list must be filled before the audio
        /// matching, because matching scans connectDeviceList. Advise comes last, after every list
        /// the callback handlers read has been built.
        /// </summary>
        private DeviceController()
        {
            if (deviceManager == null)
            {
                // If the created object lacks the interface, the as cast yields null. The later
                // deviceManager null checks then skip enumeration and Advise.
                deviceManager = new weltaro.COLDeviceManager() as weltaro.IOLDeviceManager;
            }

            invokeControl = new System.Windows.Forms.Control();
            invokeControl.CreateControl();

            if (enumDev == null && deviceManager != null)
            {
                // EnumDevices fills enumDev. The loop uses DeviceCount as its bound but stops
                // early once Next returns no device.
                deviceManager.EnumDevices(out enumDev);
            }
            if (enumDev != null)
            {
                weltaro.COLDMDevice dev = null;
                for (int i = 0; i < enumDev.DeviceCount; i++)
                {
                    dev = null;
                    enumDev.Next(out dev);
                    if (dev == null) break;

                    Device devClass = null;
                    // A device whose Device wrapper throws while being built is skipped, and
                    // enumeration goes on with the next one.
                    try
                    {
                        devClass = new Device(dev);
                    }
                    catch(Exception)
                    {
                        continue;
                    }
                    if (devClass != null)
                    { 
                        string modelName = "";
                        // The reported model name decides membership. An excluded model is logged
                        // and dropped, so later handle lookups never find it.
                        devClass.GetModelName(out modelName);
                        //対応機種チェック
                        if (IsSupportedDevice(modelName))
                        {
                            connectDeviceList.Add(devClass);
                        }
                        else
                        {
                            LogInfo(MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name,
                                    string.Format("Device is not supported. Model Name: {0}", modelName));
                        }
                    }
                }
            }

            // GetMicDeviceList always returns a list, even an empty one, which
            // CreateInitMicMatchList needs. Matching then binds free names to devices already in
            // connectDeviceList.
            GetMicDeviceList(out audioMicDeviceList);
            CreateInitMicMatchList();
            MatchMicAndMinozaDevice();

            GetSpeakerDeviceList(out audioSpeakerDeviceList);
            CreateInitSpeakerMatchList();
            MatchSpeakerAndMinozaDevice();

            // The sink is created once and reused by RestartDeviceManager. Its setting-change
            // event is routed to OnChangeDeviceSetting.
            if (deviceNotify == null)
            {
                deviceNotify = new DeviceNotifyInfo();
                deviceNotify.ChangeDeviceSetting += new DeviceNotifyInfo.DelegateChangeDeviceSetting(OnChangeDeviceSetting);
            }

            if (deviceManager != null && deviceNotify != null)
            {
                try
                {
                    // A failing Advise is swallowed and the constructor still completes.
                    deviceManager.Advise(deviceNotify, out cookieAdvise);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Creates the controller lazily on the first call, without locking, so the first caller's
        /// thread owns invokeControl. If construction throws, null is returned and the next call
        /// tries again.
        /// </summary>
        static public DeviceController GetInstance()
        {
            try
            {
                if (devControllerInstance == null)
                {
                    devControllerInstance = new DeviceController();
                }
            }
            catch (Exception)
            {
                devControllerInstance = null;
            }
            return devControllerInstance;
        }

        /// <summary>
        /// Returns the current instance without creating one, so callbacks and static helpers can
        /// see null instead of building a controller.
        /// </summary>
        internal static DeviceController GetNowInstance()
        {
            return devControllerInstance;
        }

        // RESET
        public void RestartDeviceManager()
        {
            // With no manager there is nothing to restart. Otherwise it disconnects every listed
            // device, releases the enumerator and manager, builds a new manager, re-enumerates and
            // advises again.
            if (deviceManager == null)
            {
                return;
            }
            // Always takes the head of the list. The mode passed in is the manager's current Mode
            // for the handle, or 0 when GetDevice fails. ProcessDisConnectDevice removes the head
            // in the usual case, and the Contains branch removes whatever it kept, so each pass
            // shortens the list.
            while (connectDeviceList.Count != 0)
            {
                Device dev = connectDeviceList[0];
                weltaro.COLDMDevice dmdev = null;
                try
                {
                    deviceManager.GetDevice(dev.GetDeviceHandle(), out dmdev);
                }
                catch (Exception)
                {
                }
                ProcessDisConnectDevice(dev.GetDeviceHandle(), (dmdev != null) ? dmdev.Mode : 0);
                if (connectDeviceList.Contains(dev))
                {
                    // モード変更中・ストレージのみ切断の機器は切断処理が一覧に残すため、ここで切断する
                    dev.NotifyDisconnectProcess();
                    // Raised synchronously on this thread, and only after StartDeviceNotify and
                    // before shutdown, with type 0.
                    if (startEvent && DeviceConnectionNotify != null && !endProcess)
                    {
                        ProcessEventNotify(DeviceConnectEvent.EvendDisConnection, dev, 0);
                    }
                    RemoveDeviceFromList(dev);
                    dev.Dispose();
                }
            }

            // The old enumerator and manager are released before a new manager is made. If
            // releasing the manager throws, the method stops there with startEvent unchanged.
            if (enumDev != null)
            {
                try
                {
                    Marshal.ReleaseComObject(enumDev);
                    enumDev = null;
                }
                catch (Exception)
                {
                    System.Diagnostics.Trace.WriteLine("ERR : Release Enum");
                }
            }
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(deviceManager);
            }
            catch (Exception)
            {
                System.Diagnostics.Trace.WriteLine("ERR : Release device manager");
                return;
            }
            // Cleared so that the next StartDeviceNotify replays EventAddConnection for the
            // re-enumerated devices.
            startEvent = false;

            try
            {
                // If the manager cannot be recreated, the singleton slot is cleared so a later
                // GetInstance builds a fresh controller.
                deviceManager = new weltaro.COLDeviceManager() as weltaro.IOLDeviceManager;
            }
            catch (Exception)
            {
                devControllerInstance = null;
                return;
            }

            // enumDev was nulled above unless its release threw, so normally a fresh enumeration
            // runs here.
            if (enumDev == null && deviceManager != null)
            {
                deviceManager.EnumDevices(out enumDev);
            }
            if (enumDev != null)
            {
                weltaro.COLDMDevice dev = null;
                for (int i = 0; i < enumDev.DeviceCount; i++)
                {
                    dev = null;
                    enumDev.Next(out dev);
                    if (dev == null) break;

                    // Same loop as in the constructor, except that an exception from the Device
                    // wrapper reaches the caller. The audio name lists and bindings are not
                    // rebuilt here.
                    Device devClass = new Device(dev);
                    string modelName = "";
                    devClass.GetModelName(out modelName);
                    // 対応機種チェック
                    if (IsSupportedDevice(modelName))
                    {
                        connectDeviceList.Add(devClass);
                    }
                    else
                    {
                        LogInfo(MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name,
                                string.Format("Device is not supported. Model Name: {0}", modelName));
                    }
                }
            }

			// Registers the same sink with the new manager, replacing cookieAdvise.
			if (deviceNotify != null)
			{
				try
				{
					deviceManager.Advise(deviceNotify, out cookieAdvise);
				}
				catch (Exception)
				{
				}
			}
        }


        /// <summary>
        /// Registering a thread makes ReleaseProcess wait for it. The thread must deregister itself
        /// through RemoveReleaseThread.
        /// </summary>
        internal void AddReleaseThread(Thread addThread)
        {
            releaseThreadList.Add(addThread);
        }

        internal void RemoveReleaseThread(Thread removeThread)
        {
            releaseThreadList.Remove(removeThread);
        }

        /// <summary>
        /// Shutdown order: set endProcess so callbacks stop, dispose the listed devices, wait for
        /// release threads, release the enumerator, Unadvise, then release and null the manager.
        /// Nulling the manager turns later Dispose calls into no-ops.
        /// </summary>
        private void ReleaseProcess()
        {
            LogInfo(CLASS_NAME, "ReleaseProcess", "[000] Start");

            Trace.WriteLine("ReleaseProcess\n");
            endProcess = true;

            // コネクト済みのデバイスをリリース
            lock(lockDeviceList)
            {
                LogInfo(CLASS_NAME, "ReleaseProcess", string.Format("{0}台のデバイスを解放します", connectDeviceList.Count));
                // Walks backwards so that RemoveAt(i) does not shift entries not yet visited.
                // Devices are removed directly here, without RemoveDeviceFromList, so CanRemove is
                // not consulted.
                for (int i = connectDeviceList.Count - 1; i >= 0; i--)
                {
                    Device device = connectDeviceList[i];
                    if (device != null)
                    {
                        connectDeviceList.RemoveAt(i);
                    }
                    LogInfo(CLASS_NAME, "ReleaseProcess", string.Format("----- Remove Device({0}) -----", i));

                    device.Dispose();
                }
            }
            LogInfo(CLASS_NAME, "ReleaseProcess", "[001] All devices was removed from connectDeviceList.");

            // Blocks in 100 ms steps until every registered release thread has removed itself.
            while (releaseThreadList.Count > 0)
            {
                Trace.WriteLine("Waite ReleaseProcess");
                Thread.Sleep(100);
            }
            LogInfo(CLASS_NAME, "ReleaseProcess", "[002] All releaseThreadLists finished.");
            Trace.WriteLine("Start DeviceController ReleaseProcess");

            // Each COM release failure is logged and teardown continues.
            if (enumDev != null)
            {
                try
                {
                    Marshal.ReleaseComObject(enumDev);
                    enumDev = null;
                }
                catch (Exception ex)
                {
                    LogError(CLASS_NAME, "ReleaseProcess", "Release Enum\r\n" + ex.Message);
                    Trace.WriteLine("ERR : Release Enum");
                }
            }
            LogInfo(CLASS_NAME, "ReleaseProcess", "[003] Marshal.ReleaseComObject finished.");

            // Unadvise is tried only when a sink exists. Its failure is logged and does not stop
            // the manager release.
            if (deviceManager != null)
            {
                if (deviceNotify != null)
                {
                    try
                    {
                        deviceManager.Unadvise(cookieAdvise);
                    }
                    catch (Exception ex)
                    {
                        LogError(CLASS_NAME, "ReleaseProcess", "Device Controller Unadvise\r\n" + ex.Message);
                        Trace.WriteLine("ERR! : Device Controller Unadvise");
                    }
                }
                LogInfo(CLASS_NAME, "ReleaseProcess", "[004] deviceManager.Unadvise finished.");

                try
                {
                    Marshal.ReleaseComObject(deviceManager);
                }
                catch (Exception ex)
                {
                    LogError(CLASS_NAME, "ReleaseProcess", "Release device manager\r\n" + ex.Message);
                    Trace.WriteLine("ERR : Release device manager");
                }
                LogInfo(CLASS_NAME, "ReleaseProcess", "[005] Marshal.ReleaseComObject finished.");
                // Once this is null, Dispose and ProcessAddconnectDevice both return without
                // acting.
                deviceManager = null;
            }

            LogInfo(CLASS_NAME, "ReleaseProcess", "[999] End");
        }

        /// <summary>
        /// Returns a new array, so later additions and removals do not change what the caller
        /// holds.
        /// </summary>
        public void GetDeviceList(out Device[] deviceList)
        {
            deviceList = connectDeviceList.ToArray();
        }

        /// <summary>
        /// Runs once. It sets startEvent and then replays an EventAddConnection with type 0 for
        /// each device already listed, synchronously on the calling thread. Handlers must be
        /// attached before this call, because the guard prevents a second replay.
        /// </summary>
        public void StartDeviceNotify()
        {
            if (startEvent)
            {
                return;
            }
            startEvent = true;
            if (DeviceConnectionNotify != null)
            {
                for (int i = 0; i < connectDeviceList.Count; i++)
                {
                    DeviceConnectEventArgs e = new DeviceConnectEventArgs(DeviceConnectEvent.EventAddConnection, connectDeviceList[i], 0);
                    DeviceConnectionNotify(this, e);
                }
            }
        }

        public delegate void DelegateDeviceConnectionNotify(object sender, DeviceConnectEventArgs e);

        /// <summary>
        /// Kinds carried in DeviceConnectEventArgs.connectEvent; the member names are used as they
        /// stand.
        /// </summary>
        public enum DeviceConnectEvent
        {
            EventAddConnection = 0x01,
            EvendDisConnection = 0x02
        }

        public enum EventDeviceType
        {
            StorageDevice = 0x01,
            HidDevice = 0x02
        }

        /// <summary>
        /// Chosen by ProcessAddconnectDevice. SameDevice means the handle is already listed,
        /// ModeChandeDevice means a listed mode-changing device matched by vendor and product ID,
        /// and NewDevice covers every other case.
        /// </summary>
        public enum ConnectDeviceJobType
        {
            SameDevice = 0x1,
            ModeChandeDevice = 0x2 ,
            NewDevice = 0x3,
        }

        /// <summary>
        /// Used only to start the static wait methods asynchronously with delegate BeginInvoke, so
        /// event handling does not block through their polling of up to ten seconds.
        /// </summary>
        private delegate void ThreadMethodDelegateWaitAddMicrophone(Device targetDevice);
        private delegate void ThreadMethodDelegateWaitAddSpeaker(Device targetDevice);
        private delegate void ThreadMethodDelegateWaitRemoveMicrophone(string mic);
        private delegate void ThreadMethodDelegateWaitRemoveSpeaker(string speaker);

        /// <summary>
        /// targetDeviceType carries the event's device-type bits on live connect and disconnect
        /// events. It is 0 for the StartDeviceNotify replay and for the disconnects raised by
        /// RestartDeviceManager.
        /// </summary>
        public class DeviceConnectEventArgs : EventArgs
        {
            private DeviceConnectEvent myEvent;
            private Device eventDevice;
            private uint eventType;

	        // Constructor.
	        public DeviceConnectEventArgs(DeviceConnectEvent DevEvent, Device dev, uint etype)
	        {
		        myEvent = DevEvent;
		        eventDevice = dev;
		        eventType= etype;
	        }

	        public DeviceConnectEvent connectEvent
	        {
		        get{ return myEvent; }
	        }

	        public Device targetDevice
	        {
		        get{ return eventDevice; }
	        }

	        public uint targetDeviceType
	        {
		        get{ return eventType; }
	        }
        }

        public event DelegateDeviceConnectionNotify DeviceConnectionNotify;

        /// <summary>
        /// Pairs one audio endpoint name with the Device bound to it. The name never changes, while
        /// the binding moves as AddMicMatchList, RemoveMicMatch and their speaker versions shift
        /// entries.
        /// </summary>
        class AudioDeviceMatchCondition
        {
            Device targetDevice = null;
            string audioDevice = "";

            public AudioDeviceMatchCondition(string newAudioDevice, Device matchDevice)
            {
                audioDevice = newAudioDevice;
                targetDevice = matchDevice;
            }

            public string audioDeviceName
            {
                get { return audioDevice; }
            }

            public Device matchingDevice
            {
                get { return targetDevice; }
                set { targetDevice = value; }
            }
        }

        /// <summary>
        /// COM sink registered with Advise. Setting-change callbacks go straight to the thread
        /// pool. All other callbacks are queued through StartProcessEvent, and OnProcessEvent later
        /// dispatches them on the worker thread.
        /// </summary>
        class DeviceNotifyInfo : weltaro.IOLDMDeviceNotification
        {
            private enum DeviceEventID
            {
                /// <summary>
                /// Compared only with param1 of a callback.
                /// </summary>
                DeviceNotifyStart = 1724,
                DeviceConnect = 1725,
                DeviceDisConnect = 1726,
                DeviceSettingChange = 1729,
            };

            public delegate void DelegateChangeDeviceSetting(object obj);
            public event DelegateChangeDeviceSetting ChangeDeviceSetting = null;

            #region IOLDMDeviceNotification メンバ

            void weltaro.IOLDMDeviceNotification.OnDeviceErrorNotify(uint Param1, uint Param2, uint Param3)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            /// <summary>
            /// Runs on the manager's callback thread. Once no controller exists or shutdown has
            /// begun, every callback is dropped here.
            /// </summary>
            void weltaro.IOLDMDeviceNotification.OnDeviceNotify(uint param1, uint param2, uint param3)
            {
                DeviceController devController = DeviceController.GetNowInstance();
                if (devController == null || devController.endProcess)
                {
                    return;
                }

                if (param1 == (uint)DeviceEventID.DeviceSettingChange)
                {
                    // param3 packs two 16-bit fields. For example, 0x00030005 gives a large item
                    // of 3 and a small item of 5. param2 is used as the device handle.
                    ushort largeItem = (ushort)((param3 & 0xffff0000) >> 16);
                    DeviceSettingChangeLargeItem notify_LargeItem = (DeviceSettingChangeLargeItem)(largeItem);
                    ushort notify_SmallItem = (ushort)(param3 & 0x0000ffff);
                    if (ChangeDeviceSetting != null)
                    {
                        try
                        {
                            DeviceSettingChangeInformation changeInf = new DeviceSettingChangeInformation(param2,
                                                                                    notify_LargeItem, notify_SmallItem);
                            // Handed to the thread pool so this callback returns at once.
                            // OnChangeDeviceSetting then moves the work onto invokeControl's
                            // thread.
                            ThreadPool.QueueUserWorkItem(new WaitCallback(ChangeDeviceSetting), changeInf);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    return;
                }
                // Every other ID goes through the queue. OnProcessEvent acts only on connect and
                // disconnect and ignores the rest.
                devController.StartProcessEvent(param1, param2, param3);
            }

            /// <summary>
            /// Called by OnProcessEventList while it holds lockProcessEventList. param2 is the
            /// device handle and param3 the event's device-type bits.
            /// </summary>
            public void OnProcessEvent(uint param1, uint param2, uint param3)
            {
                DeviceController devController = DeviceController.GetNowInstance();

                if (param1 == (uint)DeviceEventID.DeviceConnect)
                {
                    devController.ProcessAddconnectDevice(param2, param3);
                    return;
                }
                if (param1 == (uint)DeviceEventID.DeviceDisConnect)
                {
                    devController.ProcessDisConnectDevice(param2, param3);
                }
            }

            void weltaro.IOLDMDeviceNotification.OnDeviceNotifyString(uint Param1, uint Param2, string Param3)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            #endregion
        }

        class DeviceConnectInformation
        {
            private uint targetHandle;
            private uint eventType;

            public DeviceConnectInformation(uint handle, uint type)
            {
                targetHandle = handle;
                eventType = type;
            }

            public uint deviceHandle
            {
                get { return targetHandle; }
            }
            public uint deviceType
            {
                get { return eventType; }
            }
        };

        /// <summary>
        /// Runs on a thread-pool thread. It posts ProcessChangeDeviceSetting to invokeControl and
        /// waits at most one second. A timed-out wait does not cancel the posted work, which still
        /// runs later. Failures are swallowed.
        /// </summary>
        void OnChangeDeviceSetting(object obj)
        {
            DeviceSettingChangeInformation changeInf = (DeviceSettingChangeInformation)obj;
            if (invokeControl != null)
            {
                try
                {
                    invokeControl.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            this.ProcessChangeDeviceSetting(changeInf.deviceHandle, changeInf.changeLargeItem, changeInf.changeSmallItem);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    )).AsyncWaitHandle.WaitOne(1000, false);
                }
                catch (Exception)
                {
                }
            }
        }

        class DeviceSettingChangeInformation
        {
            private uint targetHandle;
            private DeviceSettingChangeLargeItem largeItem;
            private ushort smallItem;

            public DeviceSettingChangeInformation(uint handle, DeviceSettingChangeLargeItem eventLargeItem, ushort eventSmallItem)
            {
                targetHandle = handle;
                largeItem = eventLargeItem;
                smallItem = eventSmallItem;
            }

            public uint deviceHandle
            {
                get { return targetHandle; }
            }
            public DeviceSettingChangeLargeItem changeLargeItem
            {
                get { return largeItem; }
            }
            public ushort changeSmallItem
            {
                get { return smallItem; }
            }
        };

        /// <summary>
        /// Runs on the event worker thread. It fetches the COM device on invokeControl's thread,
        /// waiting up to 5 s. It then checks for a listed device with the same handle, then for a
        /// matching mode-changing device (up to 3 s), and otherwise treats the device as new. The
        /// final step is always posted to invokeControl and not awaited.
        /// </summary>
        public void ProcessAddconnectDevice(uint deviceHandle, uint deviceType)
        {
            if (deviceManager == null)
            {
                return;
            }
            Device DeviceData = null;

            weltaro.COLDMDevice dmDevice = null;
            try
            {
                IAsyncResult getDeviceResult = invokeControl.BeginInvoke(new MethodInvoker(
                delegate
                {
                    try
                    {
                        deviceManager.GetDevice(deviceHandle, out dmDevice);
                    }
                    catch (Exception) { }
                }
                ));
                // If the wait times out, the posted GetDevice may still run later and fill
                // dmDevice, but this method has already returned by then.
                getDeviceResult.AsyncWaitHandle.WaitOne(5000, false);
                if (!getDeviceResult.IsCompleted || dmDevice == null)
                {
                    return;
                }
            }
            catch (Exception) { return; }

            bool find = false;
            // This lookup runs on the worker thread, not on invokeControl's thread.
            find = FindDeviceClass(deviceHandle, out DeviceData);

            if (find)
            {
                //同一となるデバイスが存在する場合
                Trace.WriteLine("Find Same Device.");
                // DeleteDeviceInfo's result decides whether info is rebuilt; when it is false,
                // nothing more happens for this event.
                if (DeviceData.DeleteDeviceInfo(dmDevice, false, deviceType))
                {
                    try
                    {
                        invokeControl.BeginInvoke(new MethodInvoker(
                        delegate
                        {
                            try
                            {
                                ProcessAddconnectDeviceInvoke(ConnectDeviceJobType.SameDevice, DeviceData, dmDevice, deviceType);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        ));
                    }
                    catch (Exception)
                    {
                    }
                }
                return;
            }

            try
            {
                //モードチェンジするデバイスが存在する場合
                find = false;
                IAsyncResult findResult = invokeControl.BeginInvoke(new MethodInvoker(
                delegate
                {
                    try
                    {
                        // find and DeviceData are captured locals written by the posted delegate.
                        // They are read only after IsCompleted shows that the delegate has
                        // finished.
                        find = FindModeChangeDevice(dmDevice, deviceType, out DeviceData);
                    }
                    catch (Exception)
                    {
                    }
                }
                ));
                findResult.AsyncWaitHandle.WaitOne(3000, false);
                if (!findResult.IsCompleted)
                {
                    return;
                }
                if (find)
                {
                    Trace.WriteLine("Find Match Changing Device.");
                    // Same gate as for a same-handle device, but with the mode-change flag set on
                    // both the delete and the rebuild.
                    if (DeviceData.DeleteDeviceInfo(dmDevice, true, deviceType))
                    {
                        invokeControl.BeginInvoke(new MethodInvoker(
                        delegate
                        {
                            try
                            {
                                ProcessAddconnectDeviceInvoke(ConnectDeviceJobType.ModeChandeDevice, DeviceData, dmDevice, deviceType);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        ));
                    }
                    return;
                }

                // DeviceData is null here, because both lookups set their out value to null before
                // searching. ProcessAddconnectDeviceInvoke creates the Device itself.
                Trace.WriteLine("New Device.");
                invokeControl.BeginInvoke(new MethodInvoker(
                delegate
                {
                    try
                    {
                        ProcessAddconnectDeviceInvoke(ConnectDeviceJobType.NewDevice, DeviceData, dmDevice, deviceType);
                    }
                    catch (Exception)
                    {
                    }
                }	
                ));
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on invokeControl's thread. Existing devices rebuild their info with the mode-change
        /// flag matching the job. A new device is wrapped, listed if supported, and announced.
        /// Audio setup runs afterwards for every job type, including a new device whose model was
        /// excluded from the list.
        /// </summary>
        public void ProcessAddconnectDeviceInvoke(ConnectDeviceJobType jobMode,Device DeviceData, weltaro.COLDMDevice dmDevice, uint deviceType)
        {
            switch (jobMode)
            {
                case ConnectDeviceJobType.SameDevice:
                    DeviceData.CreateDeviceInfo(dmDevice, false, deviceType);
                    break;
                case ConnectDeviceJobType.ModeChandeDevice:
                    DeviceData.CreateDeviceInfo(dmDevice, true, deviceType);
                    break;
                case ConnectDeviceJobType.NewDevice:
        			DeviceData = new Device(dmDevice);
		            string modelName;
		            DeviceData.GetModelName(out modelName);
		            // サポート対象機種の場合、デバイスリストに追加
		            if ( IsSupportedDevice(modelName) )
		            {
        		        // The lock covers only the add. The event is raised outside it, on this
        		        // thread.
        		        lock (lockDeviceList)
        		        {
        		            connectDeviceList.Add(DeviceData);
        		        }
			
	        	        if (startEvent && DeviceConnectionNotify != null && !endProcess)
		                {
        			        DeviceConnectEventArgs e = new DeviceConnectEventArgs(DeviceConnectEvent.EventAddConnection, DeviceData, deviceType);
	    	                DeviceConnectionNotify(this, e);
                		}
                	}
                	else
		            {
                		LogInfo(MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name,
   	                			string.Format("Device is not supported. Model Name: {0}", modelName));
                	}
                	break;
            }
    
            AddAudioDeviceToAddDevice(DeviceData, deviceType);
        }

        /// <summary>
        /// Starts the microphone and speaker waits only when both the event's type bits and the
        /// device's current mode hold the MsgStorageAudio bit. A device whose type has the Other
        /// bit passes a null target, so the new endpoint names are recorded but bound to no device.
        /// </summary>
        private void AddAudioDeviceToAddDevice(Device DeviceData, uint deviceType)
        {
            if (DeviceData == null)
            {
                return;
            }

            ResultCode ret;

            uint Imode = 0;
            ret = DeviceData.GetMode(out Imode);
            if (ret != ResultCode.Success)
            {
                return;
            }

            if ((deviceType & (uint)Device.DeviceMode.MsgStorageAudio) != 0)
            {
                if ((Imode & (uint)Device.DeviceMode.MsgStorageAudio) > 0)
                {
                    Trace.WriteLine("Now Support Audio Mode And HIDconnect");
                    DeviceTypeKind devTypeKind;

                    ret = DeviceData.GetType(out devTypeKind);
                    if (ret != ResultCode.Success)
                    {
                        return;
                    }

                    ThreadMethodDelegateWaitAddMicrophone wamd = new ThreadMethodDelegateWaitAddMicrophone(WaitAddMicrophone);
                    ThreadMethodDelegateWaitAddSpeaker wasd = new ThreadMethodDelegateWaitAddSpeaker(WaitAddSpeaker);
                    if ((devTypeKind & DeviceTypeKind.Other) > 0)
                    {
                        Trace.WriteLine("No Minoza Audio Device");
                        // A null target still inserts the new name and shifts the existing
                        // bindings, and the tail slot is left unbound.
                        wamd.BeginInvoke(null, null, this);
                        wasd.BeginInvoke(null, null, this);
                    }
                    else
                    {
                        Trace.WriteLine("Minoza Audio Device");
                        wamd.BeginInvoke(DeviceData, null, this);
                        wasd.BeginInvoke(DeviceData, null, this);
                    }
                }
            }
        }

        /// <summary>
        /// An unknown handle is ignored. The bound microphone and speaker names are read before
        /// anything is torn down. A device with the SingleMode bit stays listed, so the connect
        /// that follows can find it in FindModeChangeDevice. A storage-only detach keeps the device
        /// as well. Every other case removes the device and disposes it.
        /// </summary>
        public void ProcessDisConnectDevice(uint deviceHandle, uint deviceType)
        {
            Device DeviceData = null;
            bool find = this.FindDeviceClass(deviceHandle, out DeviceData);
            if (!find)
            {
                Trace.WriteLine("No Find Match Device");
                return;
            }
            ResultCode ret;
            string matchMic = "";
            string matchSpeaker = "";
            ret = DeviceData.GetFixMicrophone(out matchMic);
            ret = DeviceData.GetFixSpeaker(out matchSpeaker);

            uint Imode = 0;
            ret = DeviceData.GetMode(out Imode);
            if (ret == ResultCode.Success)
            {
                Trace.WriteLine("mode = " + Imode.ToString() + "event type = " + deviceType.ToString());
                // Only the audio waits run for a mode-changing device, and only when both the mode
                // and the event bits hold the audio bit. No disconnect event is raised.
                if ((Imode & (uint)Device.DeviceMode.SingleMode) > 0)
                {
                    Trace.WriteLine("DisConnect Device is Mode Change Device");
                    if ((Imode & (uint)Device.DeviceMode.MsgStorageAudio) > 0 &&
                        (deviceType & (uint)Device.DeviceMode.MsgStorageAudio) != 0)
                    {
                        Trace.WriteLine("DisConnect Device is Audio Device");
                        ThreadMethodDelegateWaitRemoveSpeaker wrsd = new ThreadMethodDelegateWaitRemoveSpeaker(WaitRemoveSpeaker);
                        wrsd.BeginInvoke(matchSpeaker, null, this);
                        ThreadMethodDelegateWaitRemoveMicrophone wrmd = new ThreadMethodDelegateWaitRemoveMicrophone(WaitRemoveMicrophone);
                        wrmd.BeginInvoke(matchMic, null, this);
                    }
                    return;
                }

                // When the mode has the MsgStorage bit and the event bits hold MessageOnly without
                // StorageOnly, only the storage information is dropped and the device stays
                // listed.
                if ((Imode & (uint)Device.DeviceMode.MsgStorage) > 0 &&
                    (deviceType & (uint)Device.DeviceMode.MessageOnly) != 0 &&
                    (deviceType & (uint)Device.DeviceMode.StorageOnly) == 0)
                {
                    Trace.WriteLine("DisConnect Device is Now Support HID And DisConnect Storage");
                    DeviceData.DeleteStorageInformation();
                    return;
                }
            }

            // Notifies the device before the event is posted and before it leaves the list.
            DeviceData.NotifyDisconnectProcess();

            if (startEvent && DeviceConnectionNotify != null && !endProcess)
            {
                Trace.WriteLine("DisConnect Device");
                try
                {
                    invokeControl.BeginInvoke(new MethodInvoker(
                        delegate
                        {
                            try
                            {
                                ProcessEventNotify(DeviceConnectEvent.EvendDisConnection, DeviceData, deviceType);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        ));
                }
                catch (Exception)
                {
                }
            }

            // The mode is read again just before removal. A bound name or the audio bit in this
            // mode starts the waits, and WaitRemoveMicrophone returns at once if the name is not
            // in audioMicDeviceList.
            uint lastMode = 0;
            ret = DeviceData.GetMode(out lastMode);

            // Blocks in 10 ms steps until the device's CanRemove allows the removal.
            RemoveDeviceFromList(DeviceData);

            if (matchMic != "" || (lastMode & (uint)Device.DeviceMode.MsgStorageAudio) > 0)
            {
                Trace.WriteLine("Wait Remove Mic");
                ThreadMethodDelegateWaitRemoveMicrophone wrmd = new ThreadMethodDelegateWaitRemoveMicrophone(WaitRemoveMicrophone);
                wrmd.BeginInvoke(matchMic, null, this);
            }

            if ( matchSpeaker != "" || (lastMode & (uint)Device.DeviceMode.MsgStorageAudio) > 0 )
			{
                Trace.WriteLine("Wait Remove Speaker");
                ThreadMethodDelegateWaitRemoveSpeaker wrsd = new ThreadMethodDelegateWaitRemoveSpeaker(WaitRemoveSpeaker);
                wrsd.BeginInvoke(matchSpeaker, null, this);
			}

            // Disposed last. The waits started above receive only names, not the device.
            DeviceData.Dispose();
            return;
        }

        /// <summary>
        /// Raises DeviceConnectionNotify synchronously on the calling thread without a null check
        /// of its own. The callers shown check that a handler exists before calling.
        /// </summary>
        public void ProcessEventNotify(DeviceConnectEvent e, Device dev, uint mode)
        {
            DeviceConnectEventArgs args = new DeviceConnectEventArgs(e, dev, mode);
            DeviceConnectionNotify(this, args);
        }

        /// <summary>
        /// Forwards a setting change to the listed device with that handle; an unknown handle is
        /// ignored.
        /// </summary>
        public void ProcessChangeDeviceSetting(uint deviceHandle, DeviceSettingChangeLargeItem changeLargeItem, ushort changeSmallItem)
        {
            Device targetDevice;
            bool bFound = FindDeviceClass(deviceHandle, out targetDevice);
            if (!bFound)
            {
                return;
            }

            targetDevice.NotificationChangeDeviceSetting(changeLargeItem, changeSmallItem);
        }

        /// <summary>
        /// Scans the whole list without stopping, so if two entries share a handle the later one is
        /// returned.
        /// </summary>
        public bool FindDeviceClass(uint DeviceHandle, out Device devClass)
        {
            bool rstValue = false;
            devClass = null;

            for (int i = 0; i < connectDeviceList.Count; i++)
            {
                if (DeviceHandle == connectDeviceList[i].GetDeviceHandle())
                {
                    devClass = connectDeviceList[i];
                    rstValue = true;
                }
            }

            return rstValue;
        }

        /// <summary>
        /// Presence-only form of the lookup, used by InnerIncrementRef and InnerDecrementRef while
        /// they hold lockDeviceList.
        /// </summary>
        public bool FindDeviceClass(uint DeviceHandle)
        {
            bool rstValue = false;

            for (int i = 0; i < connectDeviceList.Count; i++)
            {
                if (DeviceHandle == connectDeviceList[i].GetDeviceHandle())
                {
                    rstValue = true;
                }
            }

            return rstValue;
        }

        /// <summary>
        /// Only storage-type manager devices can match. In PTP/MTP mode, or in MSC mode with the
        /// MessageOnly bit in the event, the HID product ID is read through GetODIHIDProductID.
        /// Otherwise ProductID is used. The first listed device with the SingleMode bit whose
        /// vendor ID and HID product ID are both equal is returned.
        /// </summary>
        public bool FindModeChangeDevice(weltaro.COLDMDevice dmDevice, uint deviceType, out Device devClass)
        {
            devClass = null;

            bool find = false;
            if (dmDevice.DeviceType != (uint)OLDMDeviceType.COLDMDeviceTypeStorage)
            {
                return false;
            }

            uint venderID = 0;
            uint productId = 0;
            venderID = dmDevice.VenderID;
            if (dmDevice.Mode == (uint)DeviceMode.COLDevicePTPMTP || ((dmDevice.Mode == (uint)DeviceMode.COLDeviceMSC && (deviceType & (uint)Device.DeviceMode.MessageOnly) != 0)))
            {
                bool ret = GetODIHIDProductID(dmDevice, out productId);
                if (ret == false)
                {
                    Trace.WriteLine("Failed Get ODI Information.");
                    return false;
                }
            }
            else
            {
                productId = dmDevice.ProductID;
            }

            string work = "NEW VenderID:" + venderID.ToString() + "HIDProductID:" + productId.ToString();
            Trace.WriteLine(work);
            for (int i = 0; i < connectDeviceList.Count; i++)
            {
                uint devMode = 0;
                connectDeviceList[i].GetMode(out devMode);
                if ((devMode & (uint)Device.DeviceMode.SingleMode) > 0)
                {
                    Trace.WriteLine("Find ModeChanging Device.");
                    uint devVenderID = connectDeviceList[i].GetVenderID();
                    uint devProductId = connectDeviceList[i].GetODIHIDProductID();
                    work = "VenderID:" + devVenderID.ToString() + "HIDProductID:" + devProductId.ToString();
                    Trace.WriteLine(work);
                    if (venderID == devVenderID && productId == devProductId)
                    {
                        Trace.WriteLine("Success Matching Device.");
                        devClass = connectDeviceList[i];
                        find = true;
                        break;
                    }
                }
            }
            return find;
        }

        /// <summary>
        /// Follows a chain of COM interfaces: the DVR configuration (version 2 first, falling back
        /// to the older one), then the device info, then the recorder core info, and returns
        /// ProductIDSub. Any missing link or exception returns false with 0.
        /// </summary>
        private bool GetODIHIDProductID(weltaro.COLDMDevice dmDevice, out uint hidProductID)
        {
            hidProductID = 0;

            if (dmDevice.DeviceType != (uint)OLDMDeviceType.COLDMDeviceTypeStorage)
            {
                return false;
            }
            try
            {
                IntPtr v = IntPtr.Zero;
                bool devType2 = true;
                weltaro.COLDMDVRConfiguration dvrConfig = null;

                dmDevice.QueryFunctionInterface(ref DeviceManagerID.IID_IOLDMDVRConfiguration2, out v);
                if (v == IntPtr.Zero)
                {
                    // 失敗したら通常のキャストを試す。
                    devType2 = false;
                    dmDevice.QueryFunctionInterface(ref DeviceManagerID.IID_IOLDMDVRConfiguration, out v);
                    if (v == IntPtr.Zero)
                    {
                        // 失敗したら何もしない。
                        return false;
                    }
                }
                // The wrapper keeps its own reference to the object, so Marshal.Release drops the
                // one handed back by the query.
                dvrConfig = (weltaro.COLDMDVRConfiguration)Marshal.GetObjectForIUnknown(v);
                Marshal.Release(v);

                if (dvrConfig == null)
                {
                    return false;
                }

                weltaro.COLDMMinozaDeviceInfo odi = null;
                // The version-2 path asks for the device info by IID. The older path returns it as
                // an out parameter and casts it, and a failed cast leaves odi null, which returns
                // false below.
                if (devType2)
                {
                    dvrConfig.QueryMinozaDeviceInfoEx(ref DeviceManagerID.IID_IOLDMMinozaDeviceInfo2, out v);
                    if (v == IntPtr.Zero)
                    {
                        return false;
                    }
                    odi = (weltaro.COLDMMinozaDeviceInfo)Marshal.GetObjectForIUnknown(v);
                    Marshal.Release(v);
                }
                else
                {
                    weltaro.IOLDMMinozaDeviceInfo work = null;
                    dvrConfig.QueryMinozaDeviceInfo(out work);
                    odi = work as weltaro.COLDMMinozaDeviceInfo;
                }
                if (odi == null)
                {
                    return false;
                }

                weltaro.COLDMRecorderCoreInfo rci = null;
                odi.QueryODIInterface(ref DeviceManagerID.IID_IOLDMRecorderCoreInfo, out v);
                if (v == IntPtr.Zero)
                {
                    return false;
                }
                rci = (weltaro.COLDMRecorderCoreInfo)Marshal.GetObjectForIUnknown(v);
                Marshal.Release(v);

                if (rci == null)
                {
                    return false;
                }

                hidProductID = rci.ProductIDSub;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps listed devices whose type query succeeds without the Other bit, whose mode has the
        /// audio bit but not SingleMode, and whose GetFixMicrophone does not return ErrNG. With
        /// micMatch false it keeps devices that have no name yet, and with true those that have
        /// one. It yields null, not an empty array, when none qualify.
        /// </summary>
        private void GetSupportMicMinozaDevice(out Device[] audioMicMinozaList, bool micMatch)
        {
            audioMicMinozaList = null;
            List<Device> micList = new List<Device>();
            for (int i = 0; i < connectDeviceList.Count; i++)
            {
                DeviceTypeKind devTypeKind;
                ResultCode err = connectDeviceList[i].GetType(out devTypeKind);
                if (err != ResultCode.Success || (devTypeKind & DeviceTypeKind.Other) > 0)
                {
                    continue;
                }
                uint imode;
                connectDeviceList[i].GetMode(out imode);
                if ((imode & (uint)Device.DeviceMode.MsgStorageAudio) != (uint)Device.DeviceMode.NoSupport
                    && (imode & (uint)Device.DeviceMode.SingleMode) == (uint)Device.DeviceMode.NoSupport)
                {
                    string matchMic = "";
                    err = connectDeviceList[i].GetFixMicrophone(out matchMic);
                    if (err != ResultCode.ErrNG)
                    {
                        if (micMatch == false && matchMic == "")
                        {
                            micList.Add(connectDeviceList[i]);
                        }
                        else if (micMatch == true && matchMic != "")
                        {
                            micList.Add(connectDeviceList[i]);
                        }
                    }
                }
            }
            if (micList.Count > 0)
            {
                audioMicMinozaList = micList.ToArray();
            }
        }

        /// <summary>
        /// Always returns a new list and its count. A name whose GetDeviceName call fails is
        /// skipped, and the enumerator COM object is released afterwards.
        /// </summary>
        private int GetMicDeviceList(out List<string> micList)
        {
            micList = new List<string>();
            IEnumMicrophoneDevice micEnumIF = AudioProcWrapper.GetEnumMicrophoneDevice();
            if (micEnumIF != null)
            {
                int maxNum = micEnumIF.GetCount();
                for (int i = 0; i < maxNum; i++)
                {
                    string deviceName = "";
                    APErrorCode rst = (APErrorCode)(uint)(micEnumIF.GetDeviceName(i, out deviceName));
                    if (rst == APErrorCode.S_OK)
                    {
                        micList.Add(deviceName);
                        Trace.WriteLine("GetMic : " + deviceName);
                    }
                }
                Marshal.ReleaseComObject(micEnumIF);
            }
            return micList.Count;
        }

        /// <summary>
        /// Every entry starts unbound. Names of the Athor kind stay in audioMicDeviceList but enter
        /// no per-kind list, so they are never bound.
        /// </summary>
        private void CreateInitMicMatchList()
        {
            for (int i = 0; i < audioMicDeviceList.Count; i++)
            {
                AudioDeviceKind deviceKind = this.GetMicDeviceKind(audioMicDeviceList[i]);
                AudioDeviceMatchCondition addMatchCondition
                    = new AudioDeviceMatchCondition(audioMicDeviceList[i], null);
                if (deviceKind == AudioDeviceKind.MinozaDR)
                {
                    audioDRMicMatchingList.Add(addMatchCondition);
                }
                else if (deviceKind == AudioDeviceKind.MinozaDVR)
                {
                    audioDVRMicMatchingList.Add(addMatchCondition);
                }
                else if (deviceKind == AudioDeviceKind.USB)
                {
                    audioUSBMicMatchingList.Add(addMatchCondition);
                }
            }
        }

        /// <summary>
        /// Binds every entry whose name equals micName under culture-sensitive CompareTo. A name of
        /// the Athor kind changes nothing.
        /// </summary>
        private void ResetMicMatchCondition(string micName, Device matchDevice)
        {
            List<AudioDeviceMatchCondition> changeAudioMatch;
            AudioDeviceKind deviceKind = this.GetMicDeviceKind(micName);
            if (deviceKind == AudioDeviceKind.MinozaDR)
            {
                changeAudioMatch = audioDRMicMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.MinozaDVR)
            {
                changeAudioMatch = audioDVRMicMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.USB)
            {
                changeAudioMatch = audioUSBMicMatchingList;
            }
            else
            {
                return;
            }

            for (int i = 0; i < changeAudioMatch.Count; i++)
            {
                if (changeAudioMatch[i].audioDeviceName.CompareTo(micName) == 0)
                {
                    changeAudioMatch[i].matchingDevice = matchDevice;
                }
            }
        }

        /// <summary>
        /// Inserts the name before the first equal name, or at the end. Every binding from that
        /// slot on moves one slot earlier, each moved device is told its new name, and the target
        /// takes the last slot. For example, with [A(d1), B(d2)] and new name C, C is appended and
        /// bound to the target. A name of the Athor kind only clears the target's microphone.
        /// </summary>
        private void AddMicMatchList(string micName, Device matchDevice)
        {
            List<AudioDeviceMatchCondition> targetAudioMatch;
            AudioDeviceKind deviceKind = this.GetMicDeviceKind(micName);

            if (deviceKind == AudioDeviceKind.MinozaDR)
            {
                targetAudioMatch = audioDRMicMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.MinozaDVR)
            {
                targetAudioMatch = audioDVRMicMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.USB)
            {
                targetAudioMatch = audioUSBMicMatchingList;
            }
            else
            {
                Trace.WriteLine("new mic not minoza");
                if (matchDevice != null)
                {
                    matchDevice.SetMicrophone("");
                }
                return;
            }

            if (targetAudioMatch == null)
            {
                targetAudioMatch = new List<AudioDeviceMatchCondition>();
            }

            int addPosition = 0;
            int count = 0;
            for (count = 0; count < targetAudioMatch.Count; count++)
            {
                if (targetAudioMatch[count].audioDeviceName.CompareTo(micName) == 0)
                {
                    break;
                }
                addPosition++;
            }

            Trace.WriteLine("add position : " + addPosition.ToString());
            AudioDeviceMatchCondition addMatchCondition
                = new AudioDeviceMatchCondition(micName, null);
            targetAudioMatch.Insert(addPosition, addMatchCondition);

            for (int i = addPosition; i < targetAudioMatch.Count - 1; i++)
            {
                targetAudioMatch[i].matchingDevice = targetAudioMatch[i + 1].matchingDevice;
                if (targetAudioMatch[i].matchingDevice != null)
                {
                    targetAudioMatch[i].matchingDevice.SetMicrophone(targetAudioMatch[i].audioDeviceName);
                }
            }
            targetAudioMatch[targetAudioMatch.Count - 1].matchingDevice = matchDevice;
            if (matchDevice != null)
            {
                Trace.WriteLine("match mic for new device : " + targetAudioMatch[targetAudioMatch.Count - 1].audioDeviceName);
                matchDevice.SetMicrophone(targetAudioMatch[targetAudioMatch.Count - 1].audioDeviceName);
            }
        }

        /// <summary>
        /// matchMicName is the name bound to the departing device, and deleteMicName is the name
        /// that vanished, which also picks the list. If both are the same slot, or the vanished
        /// slot was unbound, that entry is simply dropped. Otherwise bindings move one slot earlier
        /// from the matched slot, or from slot 0, up to the vanished one. For example, [X(d1),
        /// Y(d2), Z(d3)] with match X and vanished Z becomes [X(d2), Y(d3)]. Returns the removed
        /// name, or "" when nothing is removed.
        /// </summary>
        private string RemoveMicMatch(string matchMicName, string deleteMicName)
        {
            string retMicName = "";
            List<AudioDeviceMatchCondition> removeAudioMatch;
            AudioDeviceKind deviceKind = this.GetMicDeviceKind(deleteMicName);

            if (deviceKind == AudioDeviceKind.MinozaDR)
            {
                removeAudioMatch = audioDRMicMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.MinozaDVR)
            {
                removeAudioMatch = audioDVRMicMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.USB)
            {
                removeAudioMatch = audioUSBMicMatchingList;
            }
            else
            {
                Trace.WriteLine("remove mic athor");
                return retMicName;
            }
            if (removeAudioMatch == null || removeAudioMatch.Count < 1)
            {
                Trace.WriteLine("remove mic no find");
                return retMicName;
            }

            int matchPosition = -1;
            int deletePosition = -1;
            for (int i = 0; i < removeAudioMatch.Count; i++)
            {
                if (removeAudioMatch[i].audioDeviceName.CompareTo(matchMicName) == 0)
                {
                    matchPosition = i;
                }
                if (removeAudioMatch[i].audioDeviceName.CompareTo(deleteMicName) == 0)
                {
                    deletePosition = i;
                }
            }

            if (matchPosition == deletePosition || removeAudioMatch[deletePosition].matchingDevice == null)
            {
                retMicName = removeAudioMatch[deletePosition].audioDeviceName;
                removeAudioMatch.RemoveAt(deletePosition);
            }
            else
            {
                if (matchPosition == -1)
                {
                    matchPosition = 0;
                }
                for (int i = matchPosition; i < deletePosition; i++)
                {
                    removeAudioMatch[i].matchingDevice = removeAudioMatch[i + 1].matchingDevice;
                    if (removeAudioMatch[i].matchingDevice != null)
                    {
                        removeAudioMatch[i].matchingDevice.SetMicrophone(removeAudioMatch[i].audioDeviceName);
                    }
                }
                retMicName = removeAudioMatch[deletePosition].audioDeviceName;
                removeAudioMatch.RemoveAt(deletePosition);
            }
            Trace.WriteLine("remove mic name : " + retMicName);
            return retMicName;
        }

        /// <summary>
        /// Athor marks names that hold none of the fragments.
        /// </summary>
        enum AudioDeviceKind
        {
            Athor = 0,
            MinozaDVR,
            MinozaDR,
            USB,
        }

        /// <summary>
        /// Example: "Microphone Control (DR)" becomes "microphonecontrol(dr)", which holds the DR
        /// fragment, so the result is MinozaDR. The DR fragment is checked first, then the DVR
        /// microphone and audio fragments, then USB.
        /// </summary>
        private AudioDeviceKind GetMicDeviceKind(string micName)
        {
            AudioDeviceKind returnValue = AudioDeviceKind.Athor;
            string micNameCheck = micName.Replace(" ", "");
            string checkTarget = micNameCheck.ToLower();
            string compareDvrMic = minozaDVRMic.ToLower();
            string compareUsbMic = usbAudioDevice.ToLower();
            string compareDrMic = minozaDirectrecMic.ToLower();
            string compareDVRAudio = minozaDVRAudio.ToLower();

            if (checkTarget.Contains(compareDrMic))
            {
                returnValue = AudioDeviceKind.MinozaDR;
            }
            else if (checkTarget.Contains(compareDvrMic) || checkTarget.Contains(compareDVRAudio))
            {
                returnValue = AudioDeviceKind.MinozaDVR;
            }
            else if (checkTarget.Contains(compareUsbMic))
            {
                returnValue = AudioDeviceKind.USB;
            }
            return returnValue;
        }

        /// <summary>
        /// Runs at startup and after each microphone removal. It acts only when some eligible
        /// device still lacks a name. PickOutOneDevice offers at most one DR and one DVR candidate,
        /// which receive free names. Every waiting device that is still unresolved is then given an
        /// empty name.
        /// </summary>
        private void MatchMicAndMinozaDevice()
        {
            Device directrecDevice = null;
            Device dvrDevice = null;
            Device[] audioMicMinozaList = null;

            GetSupportMicMinozaDevice(out audioMicMinozaList, false);
            if (audioMicMinozaList == null || audioMicMinozaList.Length < 1)
            {
                return;
            }
            PickOutOneDevice(audioMicMinozaList, out directrecDevice, out dvrDevice);
            if (directrecDevice == null && dvrDevice == null)
            {
                //マッチングできる機種の中にマイクが接続されていないものを設定しておく
                SetNoMicrophoneToWaitDevice(audioMicMinozaList);
                return;
            }

            // Free names are the listed names of each kind minus the names already bound to
            // devices.
            string[] directrecMicList = null;
            string[] dvrMicList = null;
            string[] usbMicList = null;
            GetNoMatchMinozaMic(out directrecMicList, out dvrMicList, out usbMicList);
            MatchMicAndOneDeviceOfKind(directrecMicList, dvrMicList, usbMicList, directrecDevice, dvrDevice);

            //マッチングできる機種の中にマイクが接続されていないものを設定しておく
            SetNoMicrophoneToWaitDevice(audioMicMinozaList);
            return;
        }

        /// <summary>
        /// A kind-specific name is given only when exactly one free name of that kind exists. A
        /// single free USB name goes to the one device whose kind list was empty. For example, a DR
        /// device with no DR names, no DVR device and one USB name gets the USB name. If both
        /// devices lack names, neither gets it.
        /// </summary>
        private void MatchMicAndOneDeviceOfKind(string[] directrecMicList, string[] dvrMicList, string[] usbMicList, Device directrecDevice, Device dvrDevice)
        {
            bool directrecMatching = false;
            bool dvrMatching = false;

            if (directrecDevice != null && directrecMicList.Length == 1)
            {
                if (directrecMicList.Length > 0)
                {
                    directrecDevice.SetMicrophone(directrecMicList[0]);
                    directrecMatching = true;
                    this.ResetMicMatchCondition(directrecMicList[0], directrecDevice);
                }
            }
            else if (directrecDevice == null || directrecMicList.Length != 0)
            {
                directrecMatching = true;
            }
            if (dvrDevice != null && dvrMicList.Length == 1)
            {
                if (dvrMicList.Length > 0)
                {
                    dvrDevice.SetMicrophone(dvrMicList[0]);
                    dvrMatching = true;
                }
                this.ResetMicMatchCondition(dvrMicList[0], dvrDevice);
            }
            else if (dvrDevice == null || dvrMicList.Length != 0)
            {
                dvrMatching = true;
            }

            if (usbMicList.Length == 1)
            {
                if (!directrecMatching && dvrMatching)
                {
                    directrecDevice.SetMicrophone(usbMicList[0]);
                    directrecMatching = true;
                    this.ResetMicMatchCondition(usbMicList[0], directrecDevice);
                }
                else if (directrecMatching && !dvrMatching)
                {
                    dvrDevice.SetMicrophone(usbMicList[0]);
                    dvrMatching = true;
                    this.ResetMicMatchCondition(usbMicList[0], dvrDevice);
                }
            }
        }

        /// <summary>
        /// The bound names come from devices that already have one. The DVR list joins the DVR
        /// microphone and DVR audio fragment matches before the bound names are subtracted.
        /// </summary>
        public void GetNoMatchMinozaMic(out string[] directrecMicList, out string[] dvrMicList, out string[] usbMicList)
        {
            directrecMicList = null;
			dvrMicList = null;
			usbMicList = null;

			Device[] noMatchDeviceList = null;
            GetSupportMicMinozaDevice(out noMatchDeviceList, true);

            List<string> lisMatchMic = new List<string>();
            if (noMatchDeviceList != null)
            {
                for (int i = 0; i < noMatchDeviceList.Length; i++)
                {
                    string matchMic = "";
                    ResultCode errCode = noMatchDeviceList[i].GetFixMicrophone(out matchMic);
                    if (errCode == ResultCode.Success && matchMic != "")
                    {
                        lisMatchMic.Add(matchMic);
                    }
                }
            }
            string[] matchMicList = lisMatchMic.ToArray();

            List<string> drMicList;
            GetSpecifyMic(minozaDirectrecMic, out drMicList);
            RemoveSpecifyMic(drMicList, matchMicList);

            List<string> dvrList;
            GetSpecifyMic(minozaDVRMic, out dvrList);
            List<string> dvrAudioList;
            GetSpecifyMic(minozaDVRAudio, out dvrAudioList);
            dvrList.AddRange(dvrAudioList);
            RemoveSpecifyMic(dvrList, matchMicList);

            List<string> usbList;
            GetSpecifyMic(usbAudioDevice, out usbList);
            RemoveSpecifyMic(usbList, matchMicList);

            directrecMicList = drMicList.ToArray();
            dvrMicList = dvrList.ToArray();
            usbMicList = usbList.ToArray();
        }

        /// <summary>
        /// Uses the same space stripping and lowercasing as GetMicDeviceKind, but tests a single
        /// fragment and returns the original names.
        /// </summary>
        private void GetSpecifyMic(string matchString, out List<string> micList)
        {
            micList = new List<string>();
            for (int i = 0; i < audioMicDeviceList.Count; i++)
            {
                string micNameCheck = audioMicDeviceList[i].Replace(" ", "");
                string checkTarget = micNameCheck.ToLower();
                string compareTargetString = matchString.ToLower();
                if (checkTarget.Contains(compareTargetString))
                {
                    micList.Add(audioMicDeviceList[i]);
                }
            }
        }

		/// <summary>
		/// Removes each entry equal to any bound name. The i-- after RemoveAt makes the loop
		/// re-check the entry that slid into slot i. The speaker code uses this helper too.
		/// </summary>
		private void RemoveSpecifyMic(List<string> audioList, string[] specifyDevice)
		{
			for (int i = 0; i < audioList.Count; i++)
			{
				for (int j = 0; j < specifyDevice.Length; j++)
				{
					if (string.Compare(audioList[i], specifyDevice[j]) == 0)
					{
						audioList.RemoveAt(i);
						i--;
						break;
					}
				}
			}
		}

		/// <summary>
		/// A kind's pick is kept only when exactly one device of that kind is present; a second or
		/// any later device of the kind clears it. ODI devices are counted as DVR. For example, two
		/// DR devices and one DVR device give only a DVR pick.
		/// </summary>
		private void PickOutOneDevice(Device[] deviceList, out Device directrecDevice, out Device dvrDevice)
		{
			directrecDevice = null;
			dvrDevice = null;

			int dr_count = 0;
			int dvr_count = 0;
			for (int i = 0; i < deviceList.Length; i++)
			{
				DeviceTypeKind devType;
				deviceList[i].GetType(out devType);
				if (devType == DeviceTypeKind.MinozaDirectrec)
				{
					dr_count++;
					if (dr_count == 1)
					{
						directrecDevice = deviceList[i];
					}
					else
					{
						directrecDevice = null;
					}
				}
				else if (devType == DeviceTypeKind.MinozaDVR || devType == DeviceTypeKind.MinozaODI)
				{
					dvr_count++;
					if (dvr_count == 1)
					{
						dvrDevice = deviceList[i];
					}
					else
					{
						dvrDevice = null;
					}
				}
			}
		}

		/// <summary>
		/// Static and run on a delegate thread through the singleton. It returns at once when the
		/// bound name is unknown. Otherwise, once a second for up to ten seconds, it re-enumerates
		/// until the count differs from the stored one, then treats the first stored name missing
		/// from the fresh list as the removed one. Example: stored [A, B, C] and current [A, C]
		/// give B. Microphones are matched again at the end in every case.
		/// </summary>
		public static void WaitRemoveMicrophone(string mic)
		{
			System.DateTime startTime = System.DateTime.Now;
			System.DateTime nowTime = startTime;
			System.TimeSpan checkLimit = new TimeSpan(0,0,10);

            Trace.WriteLine("WaitRemoveMicrophone : " + mic);
            bool bMatch = false;
            foreach (string micName in devControllerInstance.audioMicDeviceList)
            {
                if (mic.CompareTo(micName) == 0)
                {
                    bMatch = true;
                    break;
                }
            }
            if (!bMatch)
            {
                Trace.WriteLine("No Mic " + mic);
                return;
            }

			bool bFindDeleteMic = false;
			while (nowTime.Subtract(startTime) < checkLimit && !bFindDeleteMic)
			{
				nowTime = System.DateTime.Now;
				List<string> nowMicList = null;
				int nowMicCount = devControllerInstance.GetMicDeviceList(out nowMicList);
                Trace.WriteLine("audioMicDeviceList.Count = " + devControllerInstance.audioMicDeviceList.Count.ToString(), "now Device count = " + nowMicCount.ToString());
				if(nowMicCount != devControllerInstance.audioMicDeviceList.Count)
				{
					string nowDeleteDevice = "";
					//list check
					for (int i = 0; i < devControllerInstance.audioMicDeviceList.Count; i++)
					{
						string checkName = devControllerInstance.audioMicDeviceList[i];
						int result = nowMicList.IndexOf(checkName);
						if(result == -1)
						{
							nowDeleteDevice = devControllerInstance.audioMicDeviceList[i];
							break;
						}
					}
					Trace.WriteLine("Delete Mic : " + nowDeleteDevice);
					string matchDeleteMic = devControllerInstance.RemoveMicMatch(mic, nowDeleteDevice);
					// A returned name is removed from the stored list. An empty result replaces
					// the stored list with the fresh enumeration.
					if (matchDeleteMic.Length > 0)
					{
						devControllerInstance.audioMicDeviceList.Remove(matchDeleteMic);
					}
					else
					{
						devControllerInstance.audioMicDeviceList = nowMicList;
					}
					bFindDeleteMic = true;
				}
                if (!bFindDeleteMic)
                {
                    Thread.Sleep(1000);
                }
            }
            devControllerInstance.MatchMicAndMinozaDevice();
		}

		/// <summary>
		/// Once a second for up to ten seconds, it looks for a current name absent from the stored
		/// list. The first one found is appended and bound through AddMicMatchList. Even after a
		/// find, the loop sleeps one more second before exiting.
		/// </summary>
		public static void WaitAddMicrophone(Device targetDevice)
		{
			System.DateTime startTime = System.DateTime.Now;
			System.DateTime nowTime = startTime;
			//10秒で抜ける
			System.TimeSpan checkLimit = new TimeSpan(0, 0, 10);

			bool addDevice = false;
			while (addDevice == false && nowTime.Subtract(startTime) < checkLimit)
			{
				nowTime = System.DateTime.Now;
				List<string> nowMicList = null;
				devControllerInstance.GetMicDeviceList(out nowMicList);
				Trace.WriteLine("now mic count = " + nowMicList.Count.ToString() + "list mic count = " + devControllerInstance.audioSpeakerDeviceList.Count.ToString());

				for (int i = 0; i < nowMicList.Count; i++)
				{
					string checkMic = nowMicList[i];
					int index = devControllerInstance.audioMicDeviceList.IndexOf(checkMic);
					if (index < 0)
					{
						Trace.WriteLine("Find New Mic");
						devControllerInstance.audioMicDeviceList.Add(checkMic);
						devControllerInstance.AddMicMatchList(checkMic, targetDevice);
						addDevice = true;
						break;
					}
				}
				Thread.Sleep(1000);
			}
			// With no new name after the time limit, a non-null target gets an empty microphone
			// name.
			if (addDevice == false && targetDevice != null)
			{
				Trace.WriteLine("No Match Mic");
				targetDevice.SetMicrophone("");
			}
		}

        /// <summary>
        /// Mirrors GetMicDeviceList for speakers: it always returns a new list, skips names that
        /// fail, and releases the enumerator.
        /// </summary>
        private int GetSpeakerDeviceList(out List<string> speakerList)
        {
            speakerList = new List<string>();
            IEnumSpeakerDevice speakerEnumIF = AudioProcWrapper.GetEnumSpeakerDevice();
            if (speakerEnumIF != null)
            {
                int maxNum = speakerEnumIF.GetCount();
                for (int i = 0; i < maxNum; i++)
                {
                    string deviceName = "";
                    APErrorCode rst = (APErrorCode)(uint)(speakerEnumIF.GetDeviceName(i, out deviceName));
                    if (rst == APErrorCode.S_OK)
                    {
                        speakerList.Add(deviceName);
                        Trace.WriteLine("GetSpeaker : " + deviceName);
                    }
                }
                Marshal.ReleaseComObject(speakerEnumIF);
            }
            return speakerList.Count;
        }

        /// <summary>
        /// Sorts speaker names into the per-kind lists, all unbound. Athor names enter no list.
        /// </summary>
        private void CreateInitSpeakerMatchList()
        {
            for (int i = 0; i < audioSpeakerDeviceList.Count; i++)
            {
                AudioDeviceKind deviceKind = this.GetSpeakerDeviceKind(audioSpeakerDeviceList[i]);
                AudioDeviceMatchCondition addMatchCondition
                    = new AudioDeviceMatchCondition(audioSpeakerDeviceList[i], null);
                if (deviceKind == AudioDeviceKind.MinozaDR)
                {
                    audioDRSpeakerMatchingList.Add(addMatchCondition);
                }
                else if (deviceKind == AudioDeviceKind.MinozaDVR)
                {
                    audioDVRSpeakerMatchingList.Add(addMatchCondition);
                }
                else if (deviceKind == AudioDeviceKind.USB)
                {
                    audioUSBSpeakerMatchingList.Add(addMatchCondition);
                }
            }
        }

        /// <summary>
        /// Same binding rule as ResetMicMatchCondition, applied to the speaker lists.
        /// </summary>
        private void ResetSpeakerMatchCondition(string speakerName, Device matchDevice)
        {
            List<AudioDeviceMatchCondition> changeAudioMatch;
            AudioDeviceKind deviceKind = this.GetSpeakerDeviceKind(speakerName);

            if (deviceKind == AudioDeviceKind.MinozaDR)
            {
                changeAudioMatch = audioDRSpeakerMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.MinozaDVR)
            {
                changeAudioMatch = audioDVRSpeakerMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.USB)
            {
                changeAudioMatch = audioUSBSpeakerMatchingList;
            }
            else
            {
                return;
            }

            for (int i = 0; i < changeAudioMatch.Count; i++)
            {
                if (changeAudioMatch[i].audioDeviceName.CompareTo(speakerName) == 0)
                {
                    changeAudioMatch[i].matchingDevice = matchDevice;
                }
            }
        }

        /// <summary>
        /// Same insertion and shift as AddMicMatchList, but the moved devices are told speaker
        /// names through SetSpeaker. An Athor name only clears the target's speaker.
        /// </summary>
        private void AddSpeakerMatchList(string speakerName, Device matchDevice)
        {
            List<AudioDeviceMatchCondition> targetAudioMatch;
            AudioDeviceKind deviceKind = this.GetSpeakerDeviceKind(speakerName);

            if (deviceKind == AudioDeviceKind.MinozaDR)
            {
                targetAudioMatch = audioDRSpeakerMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.MinozaDVR)
            {
                targetAudioMatch = audioDVRSpeakerMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.USB)
            {
                targetAudioMatch = audioUSBSpeakerMatchingList;
            }
            else
            {
                Trace.WriteLine("no minoza speaker");
                if (matchDevice != null)
                {
                    matchDevice.SetSpeaker("");
                }
                return;
            }

            if (targetAudioMatch == null)
            {
                targetAudioMatch = new List<AudioDeviceMatchCondition>();
            }

            int addPosition = 0;
            int count = 0;
            for (count = 0; count < targetAudioMatch.Count; count++)
            {
                if (targetAudioMatch[count].audioDeviceName.CompareTo(speakerName) == 0)
                {
                    break;
                }
                addPosition++;
            }

            Trace.WriteLine("add posidion : " + addPosition.ToString());
            AudioDeviceMatchCondition addMatchCondition
                = new AudioDeviceMatchCondition(speakerName, null);
            targetAudioMatch.Insert(addPosition, addMatchCondition);

            for (int i = addPosition; i < targetAudioMatch.Count-1; i++)
            {
                targetAudioMatch[i].matchingDevice = targetAudioMatch[i + 1].matchingDevice;
                if (targetAudioMatch[i].matchingDevice != null)
                {
                    targetAudioMatch[i].matchingDevice.SetSpeaker(targetAudioMatch[i].audioDeviceName);
                }
            }
            targetAudioMatch[targetAudioMatch.Count - 1].matchingDevice = matchDevice;
            if (matchDevice != null)
            {
                Trace.WriteLine("match speaker for new device : " + targetAudioMatch[targetAudioMatch.Count - 1].audioDeviceName);
                matchDevice.SetSpeaker(targetAudioMatch[targetAudioMatch.Count - 1].audioDeviceName);
            }
        }

        /// <summary>
        /// Same algorithm and return rule as RemoveMicMatch, applied to the speaker lists.
        /// </summary>
        private string RemoveSpeakerMatch(string matchSpeakerName, string deleteSpeakerName)
        {
            string retSpeakerName = "";
            List<AudioDeviceMatchCondition> removeAudioMatch;
            AudioDeviceKind deviceKind = this.GetSpeakerDeviceKind(deleteSpeakerName);

            if (deviceKind == AudioDeviceKind.MinozaDR)
            {
                removeAudioMatch = audioDRSpeakerMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.MinozaDVR)
            {
                removeAudioMatch = audioDVRSpeakerMatchingList;
            }
            else if (deviceKind == AudioDeviceKind.USB)
            {
                removeAudioMatch = audioUSBSpeakerMatchingList;
            }
            else
            {
                Trace.WriteLine("remove speaker athor");
                return retSpeakerName;
            }
            if (removeAudioMatch == null || removeAudioMatch.Count < 1)
            {
                Trace.WriteLine("remove speaker no find");
                return retSpeakerName;
            }

            int matchPosition = -1;
            int deletePosition = -1;
            for (int i = 0; i < removeAudioMatch.Count; i++)
            {
                if (removeAudioMatch[i].audioDeviceName.CompareTo(matchSpeakerName) == 0)
                {
                    matchPosition = i;
                }
                if (removeAudioMatch[i].audioDeviceName.CompareTo(deleteSpeakerName) == 0)
                {
                    deletePosition = i;
                }
            }
            if (matchPosition == deletePosition || removeAudioMatch[deletePosition].matchingDevice == null)
            {
                retSpeakerName = removeAudioMatch[deletePosition].audioDeviceName;
                removeAudioMatch.RemoveAt(deletePosition);
            }
            else
            {
                if (matchPosition == -1)
                {
                    matchPosition = 0;
                }
                for (int i = matchPosition; i < deletePosition; i++)
                {
                    removeAudioMatch[i].matchingDevice = removeAudioMatch[i + 1].matchingDevice;
                    if (removeAudioMatch[i].matchingDevice != null)
                    {
                        removeAudioMatch[i].matchingDevice.SetSpeaker(removeAudioMatch[i].audioDeviceName);
                    }
                }
                retSpeakerName = removeAudioMatch[deletePosition].audioDeviceName;
                removeAudioMatch.RemoveAt(deletePosition);
            }
            Trace.WriteLine("remove speaker name : " + retSpeakerName);
            return retSpeakerName;
        }

        /// <summary>
        /// Same order as the microphone classifier: the DR speaker fragment, then the DVR speaker
        /// or audio fragment, then USB.
        /// </summary>
        private AudioDeviceKind GetSpeakerDeviceKind(string SpeakerName)
        {
            AudioDeviceKind returnValue = AudioDeviceKind.Athor;
            string speakerNameCheck = SpeakerName.Replace(" ", "");
            string checkTarget = speakerNameCheck.ToLower();
            string compareDvrSpeaker = minozaDVRSpeaker.ToLower();
            string compareUsbSpeaker = usbAudioDevice.ToLower();
            string compareDrSpeaker = minozaDirectrecSpeaker.ToLower();
            string compareDVRAudio = minozaDVRAudio.ToLower();

            if (checkTarget.Contains(compareDrSpeaker))
            {
                returnValue = AudioDeviceKind.MinozaDR;
            }
            else if (checkTarget.Contains(compareDvrSpeaker) || checkTarget.Contains(compareDVRAudio))
            {
                returnValue = AudioDeviceKind.MinozaDVR;
            }
            else if (checkTarget.Contains(compareUsbSpeaker))
            {
                returnValue = AudioDeviceKind.USB;
            }

            return returnValue;
        }

        /// <summary>
        /// Speaker counterpart of MatchMicAndMinozaDevice, with the same steps. It runs at startup
        /// and after each speaker removal.
        /// </summary>
        private void MatchSpeakerAndMinozaDevice()
        {
            Device directrecDevice = null;
            Device dvrDevice = null;
            Device[] audioSpeakerMinozaList = null;

            GetSupportSpeakerMinozaDevice(out audioSpeakerMinozaList, false);
            if (audioSpeakerMinozaList == null || audioSpeakerMinozaList.Length < 1)
            {
                return;
            }
            PickOutOneDevice(audioSpeakerMinozaList, out directrecDevice, out dvrDevice);
            if (directrecDevice == null && dvrDevice == null)
            {
                //マッチングできる機種の中にスピーカーが接続されていないものを設定しておく
                SetNoSpeakerToWaitDevice(audioSpeakerMinozaList);
                return;
            }

            string[] directrecSpeakerList = null;
            string[] dvrSpeakerList = null;
            string[] usbSpeakerList = null;
            GetNoMatchMinozaSpeaker(out directrecSpeakerList, out dvrSpeakerList, out usbSpeakerList);
            MatchSpeakerAndOneDeviceOfKind(directrecSpeakerList, dvrSpeakerList, usbSpeakerList, directrecDevice, dvrDevice);

            //マッチングできる機種の中にスピーカーが接続されていないものを設定しておく
            SetNoSpeakerToWaitDevice(audioSpeakerMinozaList);
            return;
        }

        /// <summary>
        /// Same eligibility filter as GetSupportMicMinozaDevice, using GetFixSpeaker. It yields
        /// null when no device qualifies.
        /// </summary>
        private void GetSupportSpeakerMinozaDevice(out Device[] audioSpeakerMinozaList, bool speakerMatch)
        {
            audioSpeakerMinozaList = null;
            List<Device> speakerList = new List<Device>();
            for (int i = 0; i < connectDeviceList.Count; i++)
            {
                DeviceTypeKind devTypeKind;
                ResultCode err = connectDeviceList[i].GetType(out devTypeKind);
                if (err != ResultCode.Success || (devTypeKind & DeviceTypeKind.Other) > 0)
                {
                    continue;
                }
                uint imode;
                connectDeviceList[i].GetMode(out imode);
                if ((imode & (uint)Device.DeviceMode.MsgStorageAudio) != (uint)Device.DeviceMode.NoSupport
                    && (imode & (uint)Device.DeviceMode.SingleMode) == (uint)Device.DeviceMode.NoSupport)
                {
                    string matchSpeaker = "";
                    err = connectDeviceList[i].GetFixSpeaker(out matchSpeaker);
                    if (err != ResultCode.ErrNG)
                    {
                        if (speakerMatch == false && matchSpeaker == "")
                        {
                            speakerList.Add(connectDeviceList[i]);
                        }
                        else if (speakerMatch == true && matchSpeaker != "")
                        {
                            speakerList.Add(connectDeviceList[i]);
                        }
                    }
                }
            }
            if (speakerList.Count > 0)
            {
                audioSpeakerMinozaList = speakerList.ToArray();
            }
        }

        /// <summary>
        /// Unlike the microphone version, a present device takes the first free name of its kind
        /// whenever at least one exists. USB is the fallback only for a present device whose kind
        /// list is empty, when the other device is matched or absent.
        /// </summary>
        private void MatchSpeakerAndOneDeviceOfKind(string[] directrecSpeakerList, string[] dvrSpeakerList,
                                                    string[] usbSpeakerList, Device directrecDevice, Device dvrDevice)
        {
            bool directrecMatching = false;
            bool dvrMatching = false;

            if (directrecDevice != null)
            {
                if (directrecSpeakerList.Length > 0)
                {
                    directrecDevice.SetSpeaker(directrecSpeakerList[0]);
                    directrecMatching = true;
                    this.ResetSpeakerMatchCondition(directrecSpeakerList[0], directrecDevice);
                }
            }
            else
            {
                directrecMatching = true;
            }
            if ( dvrDevice != null)
            {
                if (dvrSpeakerList.Length > 0)
                {
                    dvrDevice.SetSpeaker(dvrSpeakerList[0]);
                    dvrMatching = true;
                    this.ResetSpeakerMatchCondition(dvrSpeakerList[0], dvrDevice);
                }
            }
            else
            {
                dvrMatching = true;
            }
            if (usbSpeakerList.Length == 1)
            {
                if (!directrecMatching && dvrMatching)
                {
                    directrecDevice.SetSpeaker(usbSpeakerList[0]);
                    directrecMatching = true;
                    this.ResetSpeakerMatchCondition(usbSpeakerList[0], directrecDevice);
                }
                else if (directrecMatching && !dvrMatching)
                {
                    dvrDevice.SetSpeaker(usbSpeakerList[0]);
                    dvrMatching = true;
                    this.ResetSpeakerMatchCondition(usbSpeakerList[0], dvrDevice);
                }
            }
        }

        /// <summary>
        /// Builds the free speaker names per kind the same way as the microphone version, reusing
        /// RemoveSpecifyMic to subtract the bound names.
        /// </summary>
        public void GetNoMatchMinozaSpeaker(out string[] directrecSpeakerList, out string[] dvrSpeakerList, out string[] usbSpeakerList)
        {
            directrecSpeakerList = null;
            dvrSpeakerList = null;
			usbSpeakerList = null;

			Device[] noMatchDeviceList = null;
            GetSupportSpeakerMinozaDevice(out noMatchDeviceList, true);

            List<string> lisMatchSpeaker = new List<string>();
            if (noMatchDeviceList != null)
            {
                for (int i = 0; i < noMatchDeviceList.Length; i++)
                {
                    string matchSpeaker = "";
                    ResultCode errCode = noMatchDeviceList[i].GetFixSpeaker(out matchSpeaker);
                    if (errCode == ResultCode.Success && matchSpeaker != "")
                    {
                        lisMatchSpeaker.Add(matchSpeaker);
                    }
                }
            }
            string[] matchSpeakerList = lisMatchSpeaker.ToArray();

            List<string> drSpeakerList;
            GetSpecifySpeaker(minozaDirectrecSpeaker, out drSpeakerList);
            RemoveSpecifyMic(drSpeakerList, matchSpeakerList);

            List<string> dvrSpeakerListObj;
            GetSpecifySpeaker(minozaDVRSpeaker, out dvrSpeakerListObj);
            List<string> dvrAudioList;
            GetSpecifySpeaker(minozaDVRAudio, out dvrAudioList);
            dvrSpeakerListObj.AddRange(dvrAudioList);
            RemoveSpecifyMic(dvrSpeakerListObj, matchSpeakerList);

            List<string> usbList;
            GetSpecifySpeaker(usbAudioDevice, out usbList);
            RemoveSpecifyMic(usbList, matchSpeakerList);

            directrecSpeakerList = drSpeakerList.ToArray();
            dvrSpeakerList = dvrSpeakerListObj.ToArray();
            usbSpeakerList = usbList.ToArray();
        }

        /// <summary>
        /// Same fragment test as GetSpecifyMic, run over audioSpeakerDeviceList.
        /// </summary>
        private void GetSpecifySpeaker(string matchString, out List<string> speakerList)
        {
            speakerList = new List<string>();
            for (int i = 0; i < audioSpeakerDeviceList.Count; i++)
            {
                string speakerNameCheck = audioSpeakerDeviceList[i].Replace(" ", "");
                string checkTarget = speakerNameCheck.ToLower();
                string compareTargetString = matchString.ToLower();
                if (checkTarget.Contains(compareTargetString))
                {
                    speakerList.Add(audioSpeakerDeviceList[i]);
                }
            }
        }

		/// <summary>
		/// Speaker version of WaitRemoveMicrophone. It detects the vanished name by a count change,
		/// then removes it or replaces the stored list, and always rematches speakers at the end.
		/// </summary>
		public static void WaitRemoveSpeaker(string speaker)
		{
			System.DateTime startTime = System.DateTime.Now;
			System.DateTime nowTime = startTime;
			//10秒で抜ける
			System.TimeSpan checkLimit = new TimeSpan(0,0,10);

            Trace.WriteLine("WaitRemoveSpeaker : Speaker = " + speaker);

            bool bMatch = false;
            foreach (string spName in devControllerInstance.audioSpeakerDeviceList)
            {
                if (speaker.CompareTo(spName) == 0)
                {
                    bMatch = true;
                    break;
                }
            }
            if (!bMatch)
            {
                Trace.WriteLine("No Speaker " + speaker);
                return;
            }

			bool find = false;
			while (nowTime.Subtract(startTime) < checkLimit && find == false)
			{
				nowTime = System.DateTime.Now;
				List<string> nowSpeakerList = null;
				int nowSpeakerCount = devControllerInstance.GetSpeakerDeviceList(out nowSpeakerList);
                Trace.WriteLine("audioSpeakerDeviceList.Count = " + devControllerInstance.audioSpeakerDeviceList.Count.ToString(), "now Device count = " + nowSpeakerCount.ToString());
				if (nowSpeakerCount != devControllerInstance.audioSpeakerDeviceList.Count)
				{
					string nowDeleteDevice = "";
					//list check
					for (int i = 0; i < devControllerInstance.audioSpeakerDeviceList.Count; i++)
					{
						string checkName = devControllerInstance.audioSpeakerDeviceList[i];
						int result = nowSpeakerList.IndexOf(checkName);
						if(result == -1)
						{
							nowDeleteDevice = devControllerInstance.audioSpeakerDeviceList[i];
							break;
						}
					}
					Trace.WriteLine("Delete Speaker : " + nowDeleteDevice);
					string matchDeleteSpeaker = devControllerInstance.RemoveSpeakerMatch(speaker, nowDeleteDevice);
					if (matchDeleteSpeaker.Length > 0)
					{
						devControllerInstance.audioSpeakerDeviceList.Remove(matchDeleteSpeaker);
                    }
					else
					{
						devControllerInstance.audioSpeakerDeviceList = nowSpeakerList;
					}

					find = true;
				}
				if (find == false)
				{
					Thread.Sleep(1000);
				}
			}
			devControllerInstance.MatchSpeakerAndMinozaDevice();
            Trace.WriteLine("End WaitRemoveSpeaker");
		}
		/// <summary>
		/// Speaker version of WaitAddMicrophone. The first unseen name is appended and bound, and a
		/// non-null target gets an empty speaker name if nothing appears within ten seconds.
		/// </summary>
		public static void WaitAddSpeaker(Device targetDevice)
		{
			System.DateTime startTime = System.DateTime.Now;
			System.DateTime nowTime = startTime;
			//10秒で抜ける
			System.TimeSpan checkLimit = new TimeSpan(0,0,10);

			bool addDevice = false;
			while(addDevice == false && nowTime.Subtract(startTime)<checkLimit)
			{
				nowTime = System.DateTime.Now;
				List<string> nowSpeakerList = null;
                devControllerInstance.GetSpeakerDeviceList(out nowSpeakerList);
                Trace.WriteLine("now speaker count = " + nowSpeakerList.Count.ToString() + "list speaker count = " + devControllerInstance.audioSpeakerDeviceList.Count.ToString());
				for (int i = 0; i < nowSpeakerList.Count; i++)
				{
					string checkSpeaker = nowSpeakerList[i];
					int index = devControllerInstance.audioSpeakerDeviceList.IndexOf(checkSpeaker);
					if (index < 0)
					{
                        Trace.WriteLine("Find New Speaker : " + checkSpeaker);
						devControllerInstance.audioSpeakerDeviceList.Add(checkSpeaker);
						devControllerInstance.AddSpeakerMatchList(checkSpeaker, targetDevice);
						addDevice = true;
						break;
					}
				}
				Thread.Sleep(1000);
			}
			if (addDevice == false && targetDevice != null)
			{
                Trace.WriteLine("No Match Speaker");
				targetDevice.SetSpeaker("");
			}
		}

		/// <summary>
		/// Devices whose GetFixMicrophone reports NoFindTargetDevice are given an empty name, so
		/// they stop reporting that state after a matching pass.
		/// </summary>
		private void SetNoMicrophoneToWaitDevice(Device[] deviceList)
		{
			for (int i = 0; i < deviceList.Length; i++ )
			{
				string matchMic = "";
				ResultCode ret = deviceList[i].GetFixMicrophone(out matchMic);
				if (ret == ResultCode.NoFindTargetDevice)
				{
					deviceList[i].SetMicrophone("");
				}
			}
		}
		/// <summary>
		/// Same as the microphone version, using GetFixSpeaker and SetSpeaker.
		/// </summary>
		private void SetNoSpeakerToWaitDevice(Device[] deviceList)
		{
			for (int i = 0; i < deviceList.Length; i++ )
			{
				string matchSpeaker = "";
				ResultCode ret = deviceList[i].GetFixSpeaker(out matchSpeaker);
				if (ret == ResultCode.NoFindTargetDevice)
				{
					deviceList[i].SetSpeaker("");
				}
			}
		}

        /// <summary>
        /// Runs ReleaseProcess under lockDispose only while a manager exists, so repeated calls are
        /// harmless and only log.
        /// </summary>
        public void Dispose()
        {
            lock(lockDispose)
            {
                LogInfo(CLASS_NAME, "Dispose", "[000] Start");
                if (deviceManager != null)
                {
                    LogInfo(CLASS_NAME, "Dispose", "[001] ReleaseProcess");
                    ReleaseProcess();
                }
                else
                {
                    LogInfo(CLASS_NAME, "Dispose", "deviceManagerなし");
                }
                LogInfo(CLASS_NAME, "Dispose", "[999] End");
            }
        }

        /// <summary>
        /// Carries the three raw callback parameters from OnDeviceNotify to OnProcessEventList.
        /// </summary>
        public struct EventParam
        {
            private uint param1;
            private uint param2;
            private uint param3;
            public uint Param1
            {
                get { return param1; }
                set { param1 = value; }
            }
            public uint Param2
            {
                get { return param2; }
                set { param2 = value; }
            }
            public uint Param3
            {
                get { return param3; }
                set { param3 = value; }
            }
            public EventParam(uint p1, uint p2, uint p3)
            {
                this.param1 = p1;
                this.param2 = p2;
                this.param3 = p3;
            }
        };

        /// <summary>
        /// Called on the manager's callback thread. While a worker is in the Running state it drops
        /// the lock, sleeps 10 ms and retries; the continue still passes through finally, which
        /// releases the lock. Otherwise it appends the event and starts a new worker, so each event
        /// starts its own worker.
        /// </summary>
        public void StartProcessEvent(uint param1, uint param2, uint param3)
        {
            bool isReEnter = false;
            bool locked = false;
            while (true)
            {
                if (isReEnter == true)
                {
                    Thread.Sleep(10);
                }
                locked = false;
                try
                {
                    Monitor.Enter(this.lockProcessEventList, ref locked);
                    if (processEventListThread != null)
                    {
                        if (processEventListThread.ThreadState == System.Threading.ThreadState.Running)
                        {
                            isReEnter = true;
                            continue;
                        }
                        else
                        {
                            processEventListThread = null;
                        }
                    }
                    EventParam eventParam = new EventParam(param1, param2, param3);
                    processEventList.Add(eventParam);
                    processEventListThread = new Thread(new ThreadStart(this.OnProcessEventList));
                    processEventListThread.Name = "DeviceController - OnProcessEventList";
                    processEventListThread.Start();
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(this.lockProcessEventList);
                }
                break;
            }
        }

        /// <summary>
        /// Holds lockProcessEventList for the whole batch, including the waits of up to 5 s and 3 s
        /// inside ProcessAddconnectDevice. StartProcessEvent callers therefore block until the
        /// batch finishes and the queue is cleared.
        /// </summary>
        private void OnProcessEventList()
        {
            Thread.Sleep(0);
            int count;
            bool locked = false;
            try
            {
                Monitor.Enter(this.lockProcessEventList, ref locked);
                for (count = 0; count < processEventList.Count; count++)
                {
                    deviceNotify.OnProcessEvent(processEventList[count].Param1, processEventList[count].Param2, processEventList[count].Param3);
                }
                processEventList.Clear();
            }
            finally
            {
                if (locked == true)
                {
                    Monitor.Exit(this.lockProcessEventList);
                }
            }
        }

        /// <summary>
        /// Reports true when no controller exists; otherwise the answer comes from invokeexclusion.
        /// </summary>
        public static bool CanRemoveInvoke()
        {
            if (devControllerInstance == null)
            {
                return true;
            }
            return devControllerInstance.InnerCanRemoveInvoke();
        }

        internal bool InnerCanRemoveInvoke()
        {
            return this.invokeexclusion.CanRemove();
        }

        public void WaitRemoveInvokeObject()
        {
            this.invokeexclusion.WaitRemoveObject();
        }

        /// <summary>
        /// Each static wrapper returns 0 when no controller exists, and otherwise returns the
        /// instance's result.
        /// </summary>
        public static int IncrementRefInvoke()
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerIncrementRefInvoke();
            }
            return 0;
        }

        internal int InnerIncrementRefInvoke()
        {
            return this.invokeexclusion.IncrementRef();
        }

        public static int DecrementRefInvoke()
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerDecrementRefInvoke();
            }
            return 0;
        }

        internal int InnerDecrementRefInvoke()
        {
            return this.invokeexclusion.DecrementRef();
        }

        /// <summary>
        /// Static wrappers for the per-object counts. Each returns 0 when there is no controller,
        /// or when the inner lookup finds no listed device.
        /// </summary>
        public static int IncrementRef(Device device)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerIncrementRef(device);
            }
            return 0;
        }

        public static int DecrementRef(Device device)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerDecrementRef(device);
            }
            return 0;
        }

        public static int IncrementRef(HIDDevice hiddevice)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerIncrementRef(hiddevice);
            }
            return 0;
        }

        public static int DecrementRef(HIDDevice hiddevice)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerDecrementRef(hiddevice);
            }
            return 0;
        }

        public static int IncrementRef(StorageDevice storagedevice)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerIncrementRef(storagedevice);
            }
            return 0;
        }

        public static int DecrementRef(StorageDevice storagedevice)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerDecrementRef(storagedevice);
            }
            return 0;
        }

        public static int IncrementRef(AudioDevice audiodevice)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerIncrementRef(audiodevice);
            }
            return 0;
        }

        public static int DecrementRef(AudioDevice audiodevice)
        {
            if (devControllerInstance != null)
            {
                return devControllerInstance.InnerDecrementRef(audiodevice);
            }
            return 0;
        }

        /// <summary>
        /// Retries in 10 ms steps with the lock released between tries, until CanRemove allows the
        /// removal; there is no timeout. Releasing the lock lets the decrement methods, which also
        /// take lockDeviceList, lower the counts meanwhile. A null device returns at once.
        /// </summary>
        private void RemoveDeviceFromList(Device device)
        {
            bool locked = false;
            while (true)
            {
                locked = false;
                try
                {
                    Monitor.Enter(lockDeviceList, ref locked);
                    if (device != null)
                    {
                        if (device.CanRemove() == true)
                        {
                            connectDeviceList.Remove(device);
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                finally
                {
                    if (locked == true)
                        Monitor.Exit(lockDeviceList);
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Keeps retrying in 10 ms steps and returns only after an entry at that index has been
        /// removed.
        /// </summary>
        private void RemoveAtDeviceFromList(int count)
        {
            bool locked = false;
            while (true)
            {
                locked = false;
                try
                {
                    Monitor.Enter(lockDeviceList, ref locked);
                    if (count >= 0 && count < connectDeviceList.Count && connectDeviceList[count] != null)
                    {
                        if (connectDeviceList[count].CanRemove() == true)
                        {
                            connectDeviceList.RemoveAt(count);
                            return;
                        }
                    }
                }
                finally
                {
                    if (locked == true)
                        Monitor.Exit(lockDeviceList);
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Checks for emptiness under the lock, then removes index 0 through
        /// RemoveAtDeviceFromList, repeating until the list is empty.
        /// </summary>
        private void ClearDeviceFromList()
        {
            bool locked = false;
            while (true)
            {
                locked = false;
                try
                {
                    Monitor.Enter(lockDeviceList, ref locked);
                    if (connectDeviceList.Count == 0)
                    {
                        break;
                    }
                }
                finally
                {
                    if (locked == true)
                        Monitor.Exit(lockDeviceList);
                }
                RemoveAtDeviceFromList(0);
            }
        }

        /// <summary>
        /// The handle check under lockDeviceList keeps a device that has already left the list from
        /// being counted; in that case it returns 0.
        /// </summary>
        internal int InnerIncrementRef(Device device)
        {
            lock (lockDeviceList)
            {
                if(device != null && FindDeviceClass(device.GetDeviceHandle()))
                {
                    return device.IncrementRef(DeviceObjectKind.Device);
                }
            }
            return 0;
        }

        internal int InnerDecrementRef(Device device)
        {
            lock(lockDeviceList)
            {
                if(device != null && FindDeviceClass(device.GetDeviceHandle()))
                {
                    return device.DecrementRef(DeviceObjectKind.Device);
                }
            }
            return 0;
        }

        /// <summary>
        /// The HID and storage versions find the first listed device with the same handle and
        /// change that Device's count for the matching object kind.
        /// </summary>
        internal int InnerIncrementRef(HIDDevice hiddevice)
        {
            lock (lockDeviceList)
            {
                if (hiddevice != null)
                {
                    for (int count = 0; count < connectDeviceList.Count; count++)
                    {
                        if (hiddevice.GetDeviceHandle() == connectDeviceList[count].GetDeviceHandle())
                        {
                            return connectDeviceList[count].IncrementRef(DeviceObjectKind.Hid);
                        }
                    }
                }
            }
            return 0;
        }

        internal int InnerDecrementRef(HIDDevice hiddevice)
        {
            lock (lockDeviceList)
            {
                if (hiddevice != null)
                {
                    for (int count = 0; count < connectDeviceList.Count; count++)
                    {
                        if (hiddevice.GetDeviceHandle() == connectDeviceList[count].GetDeviceHandle())
                        {
                            return connectDeviceList[count].DecrementRef(DeviceObjectKind.Hid);
                        }
                    }
                }
            }
            return 0;
        }

        internal int InnerIncrementRef(StorageDevice storagedevice)
        {
            lock (lockDeviceList)
            {
                if (storagedevice != null)
                {
                    for (int count = 0; count < connectDeviceList.Count; count++)
                    {
                        if (storagedevice.GetDeviceHandle() == connectDeviceList[count].GetDeviceHandle())
                        {
                            return connectDeviceList[count].IncrementRef(DeviceObjectKind.Storage);
                        }
                    }
                }
            }
            return 0;
        }

        internal int InnerDecrementRef(StorageDevice storagedevice)
        {
            lock (lockDeviceList)
            {
                if (storagedevice != null)
                {
                    for (int count = 0; count < connectDeviceList.Count; count++)
                    {
                        if (storagedevice.GetDeviceHandle() == connectDeviceList[count].GetDeviceHandle())
                        {
                            return connectDeviceList[count].DecrementRef(DeviceObjectKind.Storage);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The audio versions match by reference to a listed device's audioDev rather than by
        /// handle.
        /// </summary>
        internal int InnerIncrementRef(AudioDevice audiodevice)
        {
            lock (lockDeviceList)
            {
                if (audiodevice != null)
                {
                    for (int count = 0; count < connectDeviceList.Count; count++)
                    {
                        if (audiodevice == connectDeviceList[count].audioDev)
                        {
                            return connectDeviceList[count].IncrementRef(DeviceObjectKind.Audio);
                        }
                    }
                }
            }
            return 0;
        }

        internal int InnerDecrementRef(AudioDevice audiodevice)
        {
            lock (lockDeviceList)
            {
                if (audiodevice != null)
                {
                    for (int count = 0; count < connectDeviceList.Count; count++)
                    {
                        if (audiodevice == connectDeviceList[count].audioDev)
                        {
                            return connectDeviceList[count].DecrementRef(DeviceObjectKind.Audio);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes the same message to two component loggers. Failures inside the logging calls are
        /// swallowed.
        /// </summary>
        private void LogInfo(string className, string funcName, string message)
        {
            IDssLog logger = LogManager.GetFileLogger(ComponentType.SP_007);
            IDssLog logger2 = LogManager.GetFileLogger(ComponentType.AP_005);
            try
            {
                logger.Info(className, funcName, message);
                logger2.Info(className, funcName, message);
            }
            catch(Exception)
            {
            }
        }

        private void LogError(string className, string funcName, string message)
        {
            IDssLog logger = LogManager.GetFileLogger(ComponentType.SP_007);
            IDssLog logger2 = LogManager.GetFileLogger(ComponentType.AP_005);
            try
            {
                logger.Error(className, funcName, message);
                logger2.Error(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works as an exclusion list. Any model name that is not exactly equal to one of the four
        /// model constants counts as supported.
        /// </summary>
        private bool IsSupportedDevice(string modelName)
        {
            string[] notSupportModelList = {
                                            ModelNameDS4000,
                                            ModelNameDS3300,
                                            ModelNameDR2000,
                                            ModelNameDR1000,
                                           };

            foreach (string notSupportModel in notSupportModelList)
            {
                if (modelName == notSupportModel)
                {
                    return false; //対応対象機種リストに存在した場合は、サポート外機種として判断する
                }
            }
            //サポート外機種リストに存在しない場合は、サポート対象機種として判断する
            return true;
        }
    }
}
