/*
 * Wraps a storage-operation interface, a DVR-configuration interface and an ODIDevice helper
 * behind getters and setters that return ResultCode for volumes, formats, author ID, voice folder
 * names, date, job number and download progress. A hidden WinForms control is created on the
 * constructing thread. SetAuthorID raises its change event through that control, and
 * SetDownloadProgress and Dispose marshal onto it. ODIDevice change notifications are relayed as
 * this class's own events, with the active volume index or author ID filled in when the incoming
 * event carries none. The aggregate calls run the single-value methods in turn, keep going past
 * individual failures and report one combined code. Dispose releases the interfaces and the
 * helper, after which most methods report no support.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DSS.DSSLogger;

namespace DSS.DeviceOperation
{
    public partial class StorageDevice
    {
        /// <summary>
        /// Compared with the parent device's product ID in GetFolderName; a device reporting this
        /// ID has VOICE6 and above rejected as a parameter failure.
        /// </summary>
        private const uint DM10_20_30ProductID = 0x0209;

        /// <summary>
        /// Class name passed as the first argument of every log call in this file.
        /// </summary>
        private const string CLASS_NAME = "StorageDevice";

        public const uint ODI_V3_FOLDER_NAME_LEN = 16;
        public const uint ODI_FOLDER_NAME_LEN = 12;
        public const uint DVR_FOLDER_NAME_LEN = 8;

        /// <summary>
        /// Null when the device offers no storage operations, and set back to null by DisposeHelper
        /// after release; every storage method checks it first.
        /// </summary>
        private weltaro.IOLDMStorageOperation storageOperationInterface;
        /// <summary>
        /// Null when the device offers no DVR configuration, and cleared by DisposeHelper; author
        /// ID, folder, date, job number and progress calls depend on it.
        /// </summary>
        private weltaro.IOLDMDVRConfiguration3 dvrInterface;
        /// <summary>
        /// Built only when all three constructor interfaces are non-null; otherwise it stays null,
        /// and calls needing systemInfo return JUDGE_NO_SUPPORT or JUDGE_DEVICE_FORMAT_FAILURE.
        /// </summary>
        private ODIDevice odiDevClass;

        /// <summary>
        /// Assigned through the parentDevice property; GetDeviceHandle and GetFolderName
        /// dereference it, so it must be set before either runs.
        /// </summary>
        private Device parentDeviceClass;

        /// <summary>
        /// Its handle belongs to the thread that ran the constructor, and Invoke/BeginInvoke
        /// through it run on that thread's message loop.
        /// </summary>
        private System.Windows.Forms.Control invokeControl;

        /// <summary>
        /// Forwards to the owning Device, so the handle is that of the parent, not of this object.
        /// </summary>
        internal uint GetDeviceHandle()
        {
            return parentDeviceClass.GetDeviceHandle();
        }
        /// <summary>
        /// Removal and reference counting are handed to objectexclusion; this class keeps no count
        /// of its own.
        /// </summary>
        internal bool CanRemove()
        {
            return objectexclusion.CanRemove();
        }
        public int IncrementRef()
        {
            return objectexclusion.IncrementRef();
        }
        public int DecrementRef()
        {
            return objectexclusion.DecrementRef();
        }

        /// <summary>
        /// Write-only so that only assembly code can attach the parent; nothing here reads it back
        /// except through parentDeviceClass.
        /// </summary>
        internal Device parentDevice
        {
            set{ parentDeviceClass = value; }
        }
        public ODIDevice odiDev
        {
            get { return odiDevClass; }
        }

        /// <summary>
        /// Reference counter behind IncrementRef, DecrementRef and CanRemove.
        /// </summary>
        private ObjectExclusion objectexclusion = new ObjectExclusion();
        /// <summary>
        /// lockDispose serializes Dispose callers; lockDispose2 guards the release itself, which
        /// may run on the control's thread.
        /// </summary>
        private object lockDispose = new object();
        private object lockDispose2 = new object();

        /// <summary>
        /// Must run on a thread that keeps pumping messages, because later Invoke calls through
        /// invokeControl wait on that thread.
        /// </summary>
        public StorageDevice(weltaro.IOLDMStorageOperation storageInfo, weltaro.IOLDMDVRConfiguration3 dvrInfo, weltaro.IOLDMMinozaDeviceInfo2 minozaInfo)
        {
            invokeControl = new Control();
            // Forcing handle creation here makes Created true, which SetAuthorID and
            // SetDownloadProgress require before they marshal anything.
            invokeControl.CreateControl();

            storageOperationInterface = storageInfo;
            dvrInterface = dvrInfo;

            // The ODIDevice needs all three interfaces; a device missing any of them gets no
            // ODIDevice and no relayed change events.
            if ((storageOperationInterface != null) && (dvrInterface != null) && (minozaInfo != null))
            {
                odiDevClass = new ODIDevice(minozaInfo);
                // Both subscriptions route ODIDevice notifications through the private relays
                // below rather than straight to subscribers of this class.
                odiDevClass.AuthorIDChangeNotify += new ODIDevice.DelegateAuthorIDChangeNotify(OnChangeAuthorID);
                odiDevClass.ActiveMediaChangeNotify += new ODIDevice.DelegateChangeActiveMedia(OnChangeActiveMedia);
            }
        }

        public delegate void DelegateChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e);
        public event DelegateChangeActiveMedia ActiveMediaChangeNotify;
        /// <summary>
        /// Raises nothing when no one has subscribed, so the lookup below is skipped as well.
        /// </summary>
        private void OnChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e)
        {
            if (ActiveMediaChangeNotify != null)
            {
                // An index of -1 asks the relay to look up the current index itself. With 2
                // volumes and active media 1, subscribers get index 1. If the lookup fails with
                // OPERATION_FAILD, the event still fires with index -1.
                if (e.activeMediaIndex == -1)
                {
                    int activeIndex = 0;
                    ResultCode retRC = GetActiveVolumeIndex(out activeIndex);
                    if (retRC == ResultCode.JUDGE_NO_SUPPORT)
                    {//不要イベント
                        return;
                    }

                    // Keeps the incoming media setting and swaps in only the looked-up index.
                    ActiveMediaChangeEventArgs evnt2 = new ActiveMediaChangeEventArgs(e.activeMediaSetting, activeIndex);
                    ActiveMediaChangeNotify(this, evnt2);
                }
                else
                {
                    ActiveMediaChangeNotify(this, e);
                }
            }
        }

        /// <summary>
        /// Lets callers broadcast the current active index on demand by feeding the relay the same
        /// -1 marker the ODIDevice uses.
        /// </summary>
        public void AllSetChangeActiveMedia()
        {
            ActiveMediaChangeEventArgs evnt2 = new ActiveMediaChangeEventArgs(-1);
            OnChangeActiveMedia(this, evnt2);
        }

        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);
        internal event DelegateAuthorIDChangeNotify AuthorIDChangeNotify;
        /// <summary>
        /// An empty author ID in the incoming event means the relay reads the current user ID from
        /// the DVR, trimming trailing whitespace. If the interface is gone, subscribers receive an
        /// empty string.
        /// </summary>
        private void OnChangeAuthorID(object sender, AuthorIDChangeEventArgs e)
        {
            if (AuthorIDChangeNotify != null)
            {
                if (e.authorID == "")
                {
                    string authorID = "";

                    if ((dvrInterface != null) && (dvrInterface.UserID != null))
                    {
                        // UserID is read a second time here, so the null check below guards
                        // against this second read returning null.
                        authorID = dvrInterface.UserID;

                        if (authorID != null)
                        {
                            authorID = authorID.TrimEnd(null);
                        }
                        else
                        {
                            authorID = "";
                        }

                    }

                    AuthorIDChangeEventArgs evnt2 = new AuthorIDChangeEventArgs(authorID);
                    AuthorIDChangeNotify(this, evnt2);
                }
                else
                {
                    AuthorIDChangeNotify(this, e);
                }
            }
        }

        /// <summary>
        /// On any failure authorID stays empty. On success trailing whitespace is removed, so a
        /// stored "AB12  " is returned as "AB12".
        /// </summary>
        public ResultCode GetAuthorID(out string authorID)
        {
            authorID = "";

            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }
            // A null UserID is taken to mean the device does not support an author ID, not that it
            // is blank.
            if (dvrInterface.UserID == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            authorID = dvrInterface.UserID;
            if (authorID != null)
            {
                authorID = authorID.TrimEnd(null);
            }
            else
            {
                authorID = "";
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Validates the ID with Device.CheckAuthorID before touching the device, then probes
        /// UserID for support, writes, reads back and compares. Both sides are trimmed, so writing
        /// "AB " that the device stores as "AB" still succeeds. Any other difference returns
        /// OPERATION_FAILD and no event is raised.
        /// </summary>
        public ResultCode SetAuthorID(string authorID, bool flush)
        {
            bool ret = Device.CheckAuthorID(authorID);
            if (!ret)
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }
            if (dvrInterface.UserID == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            ResultCode rc = ResultCode.SUCCESS;

            try
            {
                dvrInterface.UserID = authorID;
            }
            catch (Exception)
            {
                return ResultCode.OPERATION_FAILD;
            }

            // The read-back value, not the argument, is what gets published in the change event
            // below.
            string afterUserID = dvrInterface.UserID;
            if (afterUserID != null)
            {
                afterUserID = afterUserID.TrimEnd(null);
            }

            if (afterUserID != authorID.TrimEnd(null))
            {
                return ResultCode.OPERATION_FAILD;
            }

            //ここでイベント発生するとUI(Android)からGetを呼ばれて戻りがあっていないので2秒だけディレイする。

            if ((AuthorIDChangeNotify != null) && (invokeControl != null) && (invokeControl.Created) )
            {
                AuthorIDChangeEventArgs evnt = new AuthorIDChangeEventArgs(afterUserID);

                try
                {
                    // The handler is queued on the control's thread, and the caller waits at most
                    // 2000 ms for it. After a timeout the method still returns SUCCESS and the
                    // handler runs later. When called on the control's own thread, the queued
                    // handler cannot run until this method returns, so the full wait elapses.
                    // Exceptions from handlers and from marshalling are swallowed and never change
                    // the result.
                    IAsyncResult iar = invokeControl.BeginInvoke((MethodInvoker)(delegate
                    {
                        try
                        {
                            AuthorIDChangeNotify(this, evnt);
                        }
                        catch (Exception)
                        {
                        }

                    }));

                    iar.AsyncWaitHandle.WaitOne(2000, false);
                }
                catch (Exception)
                {
                }
              }

            // Every failure returns earlier, so reaching here means SUCCESS.
            return rc;
        }

        /// <summary>
        /// Copies only the MP3, WMA, AAC and RealG2 flags out of the device mask; any other bits
        /// are dropped. A mask of MP3 plus AAC plus an unknown bit yields MP3|AAC. Each test
        /// requires every bit of the flag to be set.
        /// </summary>
        public ResultCode GetSupportFormat(out SupportStorageFormat format)
        {
            format = (SupportStorageFormat)0;

            if (storageOperationInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if ((storageOperationInterface.SupportFormat & (uint)SupportStorageFormat.MP3) == (uint)SupportStorageFormat.MP3)
            {
                format |= SupportStorageFormat.MP3;
            }
            if ((storageOperationInterface.SupportFormat & (uint)SupportStorageFormat.WMA) == (uint)SupportStorageFormat.WMA)
            {
                format |= SupportStorageFormat.WMA;
            }
            if ((storageOperationInterface.SupportFormat & (uint)SupportStorageFormat.AAC) == (uint)SupportStorageFormat.AAC)
            {
                format |= SupportStorageFormat.AAC;
            }
            if ((storageOperationInterface.SupportFormat & (uint)SupportStorageFormat.RealG2) == (uint)SupportStorageFormat.RealG2)
            {
                format |= SupportStorageFormat.RealG2;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Reports NumOfMaxVolume as given, which may be zero; callers treat it as the upper bound
        /// for volume indexes.
        /// </summary>
        public ResultCode GetVolumeNum(out uint volumeNum)
        {
            volumeNum = 0;
            if (storageOperationInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            volumeNum = storageOperationInterface.NumOfMaxVolume;

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Reads the active MediaSetting from system3Info when present, otherwise from the classic
        /// system info, and uses its numeric value as the volume index. With 2 volumes, media value
        /// 1 gives index 1, while value 2 returns OPERATION_FAILD with index left at -1.
        /// </summary>
        public ResultCode GetActiveVolumeIndex(out int activeIndex)
        {
            activeIndex =-1;

            if (odiDev == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }
            if (odiDev.systemInfo == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }
            if ((odiDev.systemInfo.system3Info == null) && (odiDev.systemInfo.classicSystemInfo == null))
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            ResultCode rc;
            MediaSetting activeMedia;
            if (odiDev.systemInfo.system3Info != null)
            {
                rc = odiDev.systemInfo.system3Info.GetActiveMedia(out activeMedia);
            }
            else
            {
                rc = odiDev.systemInfo.classicSystemInfo.GetActiveMedia(out activeMedia);
            }
            // Any lookup failure is reported as no support, which makes OnChangeActiveMedia drop
            // the event instead of raising it.
            if (rc != ResultCode.SUCCESS)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if (activeMedia == MediaSetting.UnSupport)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            uint volumeNum = 0;
            rc = GetVolumeNum(out volumeNum);
            if (rc != ResultCode.SUCCESS)
            {
                return ResultCode.OPERATION_FAILD;
            }

            if (volumeNum <= (uint)activeMedia)
            {
                return ResultCode.OPERATION_FAILD;
            }

            activeIndex = (int)activeMedia;

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Needs system3Info; a device with only the classic system info cannot change the active
        /// volume. The volume count is checked before the index sign, so a missing storage
        /// interface yields OPERATION_FAILD even for a negative index. The device's own result code
        /// is returned unchanged.
        /// </summary>
        public ResultCode SetActiveVolumeIndex(int activeIndex)
        {
            if (odiDev == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }
            if (odiDev.systemInfo == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }
            if (odiDev.systemInfo.system3Info == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            ResultCode rc;
            uint volumeNum = 0;
            rc = GetVolumeNum(out volumeNum);
            if (rc != ResultCode.SUCCESS)
            {
                return ResultCode.OPERATION_FAILD;
            }

            if (activeIndex < 0)
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            // Comparing uint with int widens both to long, so no wraparound occurs; negative
            // indexes were already rejected above.
            if (volumeNum <= activeIndex)
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            MediaSetting activeMedia = (MediaSetting)activeIndex;

            rc = odiDev.systemInfo.system3Info.SetActiveMedia(activeMedia);

            return rc;
        }

        /// <summary>
        /// Reads the volume name indexer from 0 up to NumOfMaxVolume-1. If a read throws, the names
        /// read so far are still returned with GET_DATA_FAILURE. With 3 volumes and a failing third
        /// read, the caller gets two names. Zero volumes returns null and no support.
        /// </summary>
        public ResultCode GetVolumeName(out string[] name)
        {
            name = null;

            if ((storageOperationInterface == null) || (storageOperationInterface.NumOfMaxVolume == 0))
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            bool error = false;

            uint maxVolume = storageOperationInterface.NumOfMaxVolume;
            List<string> nameList = new List<string>();

            try
            {
                for (uint i = 0; i < maxVolume; i++)
                {
                    nameList.Add(storageOperationInterface[i]);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            name = nameList.ToArray();

            if (error)
            {
                return ResultCode.GET_DATA_FAILURE;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Shorthand for volume 0.
        /// </summary>
        public ResultCode GetFolderName(DeviceVoiceFolderNo folderNo, out string name)
        {
            return GetFolderName(folderNo, 0, out name);
        }

        /// <summary>
        /// Checks run in order: the enum range VOICE1..VOICE7, then the folder property entry count
        /// and the dealer maximum voice folder when those lookups succeed. The product ID rule
        /// comes next, then the device read. A failed property or customize lookup skips its check
        /// and does not reject the call.
        /// </summary>
        public ResultCode GetFolderName(DeviceVoiceFolderNo folderNo, byte volumeNo, out string name)
        {
            name = "";

            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if ((folderNo < DeviceVoiceFolderNo.VOICE1) || (folderNo > DeviceVoiceFolderNo.VOICE7))
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            if (odiDev != null)
            {
                ResultCode rc;
                if ((odiDev.systemInfo != null) && (odiDev.systemInfo.system3Info != null))
                {
                    FolderPropertyList folderPropL = null;

                    rc = odiDev.systemInfo.system3Info.GetFolderPropertyList(out folderPropL);

                    // Rejects a folder whose byte value exceeds the device's entry count. With
                    // numOfEntry 4, any folder above 4 fails here.
                    if ((rc == ResultCode.SUCCESS) && (folderPropL.numOfEntry < (byte)folderNo))
                    {
                        return ResultCode.JUDGE_PARAMETER_FAILURE;
                    }

                }

                if (odiDev.dealerOptionInfo != null)
                {
                    FunctionCustomizeInfo functionInfo = null;
                    rc = odiDev.dealerOptionInfo.GetFunctionCustomizeInfo(out functionInfo);

                    if ((rc == ResultCode.SUCCESS) && (functionInfo.maxVoiceFolder < (byte)folderNo))
                    {
                        return ResultCode.JUDGE_PARAMETER_FAILURE;
                    }
                }
            }

            // Dereferences the parent device, which must already be attached through parentDevice.
            if ((parentDeviceClass.GetProductID() == DM10_20_30ProductID) && (folderNo >= DeviceVoiceFolderNo.VOICE6))
            {
                return ResultCode.JUDGE_PARAMETER_FAILURE;
            }

            try
            {
                name = dvrInterface[volumeNo, (byte)folderNo];

                if (name == null)
                {
                    name = "";
                }
                // Only trailing NUL characters are stripped; spaces are kept, unlike the
                // whitespace trim applied to author IDs.
                name = name.TrimEnd('\0');
            }
            catch (Exception)
            {
                return ResultCode.GET_DATA_FAILURE;
            }

            // An empty name, including one that was all NULs, counts as a read failure, so callers
            // never get SUCCESS with an empty folder name.
            if (name == "")
            {
                return ResultCode.GET_DATA_FAILURE;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Writes to volume 0, matching the single-argument GetFolderName overload.
        /// </summary>
        public ResultCode SetFolderName(DeviceVoiceFolderNo folderNo, string name)
        {
            return SetFolderName(folderNo, 0, name);
        }

        /// <summary>
        /// Passes the DateTime to the device as given; any device-side rejection surfaces only as
        /// OPERATION_FAILD.
        /// </summary>
        public ResultCode SetDate(DateTime pcDateTime)
        {
            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            try
            {
                dvrInterface.DateAndTime = pcDateTime;
            }
            catch (Exception)
            {
                return ResultCode.OPERATION_FAILD;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// UInt32.MaxValue is the value left on any failure. A device without system3Info returns
        /// JUDGE_DEVICE_FORMAT_FAILURE, not no support. The read itself is not wrapped, so an
        /// exception from it reaches the caller.
        /// </summary>
        public ResultCode GetJobNumber(out UInt32 jobNumber)
        {
            jobNumber = UInt32.MaxValue;

            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if (odiDev == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }
            if (odiDev.systemInfo == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }
            if (odiDev.systemInfo.system3Info == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }

            jobNumber = dvrInterface.JobNumber;

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Uses the same guard order as GetJobNumber; only the device write is wrapped, and its
        /// exception becomes OPERATION_FAILD.
        /// </summary>
        public ResultCode SetJobNumber(UInt32 jobNumber)
        {
            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if (odiDev == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }
            if (odiDev.systemInfo == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }
            if (odiDev.systemInfo.system3Info == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }

            try
            {
                dvrInterface.JobNumber = jobNumber;
            }
            catch (Exception)
            {
                return ResultCode.OPERATION_FAILD;
            }

            return ResultCode.SUCCESS;
        }

        private delegate ResultCode SetDownloadProgressDelegate(byte progress);
        /// <summary>
        /// A call from another thread is re-sent synchronously to the control's thread and blocks
        /// until it finishes there. The nested call then sees InvokeRequired false and does the
        /// work. The boxed ResultCode returned by Invoke is cast back.
        /// </summary>
        public ResultCode SetDownloadProgress(byte progress)
        {
            if ((invokeControl != null) && (invokeControl.Created) && (invokeControl.InvokeRequired))
            {
                return (ResultCode)invokeControl.Invoke(new SetDownloadProgressDelegate(SetDownloadProgress), progress);
            }

            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            if (odiDev == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }
            if (odiDev.systemInfo == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }
            if (odiDev.systemInfo.system3Info == null)
            {
                return ResultCode.JUDGE_DEVICE_FORMAT_FAILURE;
            }

            try
            {
                dvrInterface.DownloadProgress = progress;
            }
            catch (Exception)
            {
                return ResultCode.OPERATION_FAILD;
            }

            return ResultCode.SUCCESS;
        }





        /// <summary>
        /// Returns a filled object whenever the storage interface exists, even on partial failure.
        /// A failed count leaves maxVolume 0, and failed names leave volumeNameList null. The raw
        /// SupportFormat mask is copied, not the filtered one from GetSupportFormat, and card
        /// status is always copied.
        /// </summary>
        public ResultCode GetStorageOperation(out StorageOperation storageOpeInfo)
        {
            storageOpeInfo = null;
            if (storageOperationInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            storageOpeInfo = new StorageOperation();

            bool error = false;

            ResultCode rc;
            UInt32 volumeNum;
            rc = GetVolumeNum(out volumeNum);
            if (rc == ResultCode.SUCCESS)
            {
                storageOpeInfo.maxVolume = volumeNum;
            }
            else
            {
                storageOpeInfo.maxVolume = 0;
                error = true;
            }

            string[] volumeNameList = null;
            rc = GetVolumeName(out volumeNameList);
            if (rc == ResultCode.SUCCESS)
            {
                storageOpeInfo.volumeNameList = volumeNameList;
            }
            else
            {
                storageOpeInfo.volumeNameList = null;
                error = true;
            }

            storageOpeInfo.supportFormat = storageOperationInterface.SupportFormat;
            storageOpeInfo.cardStat = storageOperationInterface.CardStatus;

            if (error)
            {
                return ResultCode.GET_DATA_FAILURE;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Collects user ID, serial ID, folder names and job number into one object, marking the
        /// result GET_DATA_FAILURE if the user ID or the folder layout could not be read cleanly.
        /// </summary>
        public ResultCode GetDVRConfiguration(out DVRConfiguration dvrConfInfo)
        {
            dvrConfInfo = null;
            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            dvrConfInfo = new DVRConfiguration();

            ResultCode rc;
            bool error = false;

            string userId;
            rc = GetAuthorID(out userId);
            if (rc == ResultCode.SUCCESS)
            {
                dvrConfInfo.userID = userId;
            }
            else
            {
                dvrConfInfo.userID = "";
                error = true;
            }

            dvrConfInfo.serialID = dvrInterface.SerialID;

            List<string> folderNameList = new List<string>();

            // Names are appended while reads succeed, and the first failure ends that run. If
            // VOICE1-3 succeed, VOICE4 fails, VOICE5 succeeds and VOICE6-7 fail, the list is
            // n1,n2,n3,"",n5 and the call fails. If only VOICE5 onward fail, four names return
            // with success.
            bool errStop = true;
            for (int iFolderNo = (int)DeviceVoiceFolderNo.VOICE1; iFolderNo <= (int)DeviceVoiceFolderNo.VOICE7; iFolderNo++)
            {
                string fdName = "";
                rc = GetFolderName((DeviceVoiceFolderNo)iFolderNo, out fdName);
                if (errStop)
                {
                    if (rc == ResultCode.SUCCESS)
                    {
                        folderNameList.Add(fdName);
                    }
                    else
                    {
                        errStop = false;
                    }
                }
                else if (rc == ResultCode.SUCCESS)
                {
                    // 読めなかったフォルダの分だけ空の名前を入れ、フォルダ番号と位置を合わせる
                    while (folderNameList.Count < iFolderNo - (int)DeviceVoiceFolderNo.VOICE1)
                    {
                        folderNameList.Add("");
                    }
                    folderNameList.Add(fdName);
                    error = true;
                }

            }

            dvrConfInfo.folderNameList = folderNameList.ToArray();

            // Stays UInt32.MaxValue without system3Info. GetJobNumber's result does not set the
            // error flag, so a missing job number alone never fails this call.
            dvrConfInfo.jobNumber = UInt32.MaxValue;

            if ((odiDev != null) && (odiDev.systemInfo != null) && (odiDev.systemInfo.system3Info != null))
            {
                rc = GetJobNumber(out dvrConfInfo.jobNumber);
            }


            if (error)
            {
                return ResultCode.GET_DATA_FAILURE;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// Writes author ID, folder names, date, then job number and download progress, the last
        /// two only with system3Info. Each failure sets the flag but later writes still run, ending
        /// in SET_DATA_FAILURE. The author ID step may block up to 2 seconds while its event is
        /// delivered.
        /// </summary>
        public ResultCode SetDVRConfiguration(DVRConfiguration dvrConfInfo)
        {
            if (dvrConfInfo == null)
            {
                return ResultCode.JUDGE_PARAMETER_NULL;
            }
            if (dvrInterface == null)
            {
                return ResultCode.JUDGE_NO_SUPPORT;
            }

            ResultCode rc;
            bool error = false;

            rc = SetAuthorID(dvrConfInfo.userID, true);
            if (rc != ResultCode.SUCCESS)
            {
                error = true;
            }

            // Array element 0 goes to VOICE1, and the loop stops at VOICE7 or at the array's end.
            // A 3-name array writes VOICE1-3 and leaves the other folders untouched.
            for (int iFolderNo = (int)DeviceVoiceFolderNo.VOICE1, iArrayNo = 0; (iFolderNo <= (int)DeviceVoiceFolderNo.VOICE7) && (iArrayNo < dvrConfInfo.folderNameList.Length); iFolderNo++, iArrayNo++)
            {
                rc = SetFolderName((DeviceVoiceFolderNo)iFolderNo, dvrConfInfo.folderNameList[iArrayNo]);
                if (rc != ResultCode.SUCCESS)
                {
                    error = true;
                }
            }

            rc = SetDate(dvrConfInfo.dateAndTime);
            if (rc != ResultCode.SUCCESS)
            {
                error = true;
            }


            if ((odiDev != null) && (odiDev.systemInfo != null) && (odiDev.systemInfo.system3Info != null))
            {
                rc = SetJobNumber(dvrConfInfo.jobNumber);
                if (rc != ResultCode.SUCCESS)
                {
                    error = true;
                }

                rc = SetDownloadProgress(dvrConfInfo.downloadProgress);
                if (rc != ResultCode.SUCCESS)
                {
                    error = true;
                }
            }

            if (error)
            {
                return ResultCode.SET_DATA_FAILURE;
            }

            return ResultCode.SUCCESS;
        }

        /// <summary>
        /// If both interfaces are already null, the method returns at once, so repeated calls do
        /// nothing. Otherwise the release runs on the control's thread through a synchronous Invoke
        /// when called from elsewhere. Marshalling and release errors are logged, not thrown.
        /// </summary>
        internal void Dispose()
        {
            LogDebug(CLASS_NAME, "Dispose", "[000] Start");

            lock (lockDispose)
            {
                if (dvrInterface == null && storageOperationInterface == null)
                {
                    LogDebug(CLASS_NAME, "Dispose", "インターフェイスなし");
                    LogDebug(CLASS_NAME, "Dispose", "[999] End");
                    return;
                }

                if ((invokeControl != null) && (invokeControl.InvokeRequired))
                {
                    LogDebug(CLASS_NAME, "Dispose", "[001] DisposeHelper(Invoke)");
                    try
                    {
                        invokeControl.Invoke((MethodInvoker)(delegate
                        {
                            try
                            {
                                DisposeHelper();
                            }
                            catch (Exception e)
                            {
                                LogError(CLASS_NAME, "Dispose", "delegateに失敗\r\n" + e.Message);
                            }

                        }));
                    }
                    catch (Exception e)
                    {
                        LogError(CLASS_NAME, "Dispose", "Invokeに失敗\r\n" + e.Message);
                    }
                }
                else
                {
                    LogDebug(CLASS_NAME, "Dispose", "[001] DisposeHelper");
                    DisposeHelper();
                }
            }

            LogDebug(CLASS_NAME, "Dispose", "[999] End");
        }

        /// <summary>
        /// Each interface is released with Marshal.ReleaseComObject and its field cleared even if
        /// the release threw. The ODIDevice is disposed next, then the control. Later calls to most
        /// methods then return no support or a format failure.
        /// </summary>
        internal void DisposeHelper()
        {
            LogDebug(CLASS_NAME, "DisposeHelper", "[000] Start");

            lock (lockDispose2)
            {
                LogDebug(CLASS_NAME, "DisposeHelper", "[001] storageOperationInterface");
                if (storageOperationInterface != null)
                {
                    try
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(storageOperationInterface);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine("ERR : Release Storage");
                        LogError(CLASS_NAME, "DisposeHelper", "[001] storageOperationInterface\r\n" + e.Message);
                    }

                    storageOperationInterface = null;
                }

                LogDebug(CLASS_NAME, "DisposeHelper", "[002] dvrInterface");
                if (dvrInterface != null)
                {
                    try
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(dvrInterface);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine("ERR : Release DVR");
                        LogError(CLASS_NAME, "DisposeHelper", "[002] dvrInterface\r\n" + e.Message);
                    }

                    dvrInterface = null;
                }

                LogDebug(CLASS_NAME, "DisposeHelper", "[003] odiDevClass");
                if (odiDevClass != null)
                {
                    odiDevClass.Dispose();
                    odiDevClass = null;
                }

                // Disposing the control destroys its handle, so nothing further can be marshalled
                // through it.
                if (invokeControl != null)
                {
                    invokeControl.Dispose();
                }
            }

            LogDebug(CLASS_NAME, "DisposeHelper", "[999] End");
        }

        /// <summary>
        /// Writes the same message to both the DeviceOperation and the Common file loggers;
        /// exceptions from either write are swallowed so logging never changes a device call's
        /// outcome.
        /// </summary>
        private void LogInfo(string className, string funcName, string message)
        {
            IDssLog fileLogger = LogManager.GetFileLogger(ComponentType.DeviceOperation);
            IDssLog fileLoggerBase = LogManager.GetFileLogger(ComponentType.Common);
            try
            {
                fileLogger.Info(className, funcName, message);
                fileLoggerBase.Info(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same two-logger pattern as LogInfo at error level; Dispose and DisposeHelper use it to
        /// record failures they otherwise swallow.
        /// </summary>
        private void LogError(string className, string funcName, string message)
        {
            IDssLog fileLogger = LogManager.GetFileLogger(ComponentType.DeviceOperation);
            IDssLog fileLoggerBase = LogManager.GetFileLogger(ComponentType.Common);
            try
            {
                fileLogger.Error(className, funcName, message);
                fileLoggerBase.Error(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Debug-level counterpart, used for the numbered start and end trace lines around
        /// disposal.
        /// </summary>
        private void LogDebug(string className, string funcName, string message)
        {
            IDssLog fileLogger = LogManager.GetFileLogger(ComponentType.DeviceOperation);
            IDssLog fileLoggerBase = LogManager.GetFileLogger(ComponentType.Common);
            try
            {
                fileLogger.Debug(className, funcName, message);
                fileLoggerBase.Debug(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

    }
}
