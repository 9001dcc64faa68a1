/*
 * Wraps a group of COM setting interfaces for a recorder so callers can read, write and reset each
 * settings group through plain data objects and a ResultCode. The constructor stores the
 * device-info and BasicGeneral interfaces, then queries the device-info object once for each of
 * twelve further groups. Any group it cannot obtain stays null, and that group's methods then
 * return SDKError. For each group, a Get method copies interface properties into a new settings
 * object, and a Set method writes fields through a ...Data helper that reports success as a bool
 * before committing with Set() or Flush(), chosen by UpdateOption. A Reset method calls the
 * interface's Reset(), two events announce active-media and author changes after a commit, and
 * after Dispose the nulled fields make the group methods return SDKError.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// ver3以降のシステム情報クラスです。
    /// </summary>
    public partial class SystemInformationSinceVer3
    {
        #region ■ 定数 ■

        /// <summary>仕事区分の選択肢項目数[件]</summary>
        public const ushort WORKTYPE_LIST_OPTIONITEM_COUNT = 10;

        /// <summary>仕事区分の文字数[byte]</summary>
        public const ushort WORKTYPE_NAME_MAX_LEN = 16;

        /// <summary>仕事区分の選択肢項目の最大長[byte]</summary>
        public const ushort WORKTYPE_LIST_OPTIONITEM_DEFAULT_MAX_LEN = 20;

        /// <summary>著者IDの最大の文字数です</summary>
        public const ushort AUTHORID_MAX_LEN = 16;

        /// <summary>優先順位最小値</summary>
        public const ushort PRIORITY_LEVEL_MIN = 0;
        /// <summary>優先順位最大値</summary>
        public const ushort PRIORITY_LEVEL_MAX = 15;

        /// <summary>フォルダプロパティの暗号化パスワードの最大の文字数です</summary>
        public const ushort FOLDER_PROPERTY_ENCRYPTION_PASSWARD_MAX_LEN = 16;

        #endregion

        #region ■ オリンパスデバイスマネージャのインターフェイス ■

        /// <summary>オリンパスデバイス情報</summary>
        private weltaro.IOLDMMinozaDeviceInfo2 olympusInterface;
        /// <summary>BasicGeneral</summary>
        private weltaro.IOLDMBasicGeneralSetting2 basicGeneralSettingInterface;
        /// <summary>BasicPlayback</summary>
        private weltaro.IOLDMBasicPlaybackSetting4 basicPlaybackSettingInterface;
        /// <summary>BasicRecoring</summary>
        private weltaro.IOLDMBasicRecordingSetting2 basicRecordingSettingInterface;
        /// <summary>BasicDisplay</summary>
        private weltaro.IOLDMBasicDisplaySetting3 basicDisplaySettingInterface;
        /// <summary>AdvancedGeneral</summary>
        private weltaro.IOLDMAdvancedGeneralSetting3 advancedGeneralSettingInterface;
        /// <summary>AdvancedDisplay</summary>
        private weltaro.IOLDMAdvancedDisplaySetting4 advancedDisplaySettingInterface;
        /// <summary>Seclrity</summary>
        private weltaro.IOLDMSecuritySetting3 securitySettingInterface;
        /// <summary>Dictation</summary>
        private weltaro.IOLDMDictationSetting2 dictationSettingInterface;
        /// <summary>Workteype</summary>
        private weltaro.IOLDMWorktypeList2 worktypeListInterface;
        /// <summary>AuthorProfile</summary>
        private weltaro.IOLDMAuthorProfileList2 authorProfileListInterface;
        /// <summary>FolderProperty</summary>
        private weltaro.IOLDMFolderPropertyList4 folderPropertyListInterface;
        /// <summary>FunctionButton</summary>
        private weltaro.IOLDMFunctionButtonSetting2 functionButtonSettingInterface;
        /// <summary>FootPedal</summary>
        private weltaro.IOLDMFootPedalSetting3 footPedalSettingInterface;

        #endregion

        #region ■ 録音機クラス ■

        /// <summary>録音機インフォメーションクラス</summary>
        private RecorderInformation recorderInformationClass = null;

        #endregion

        #region ■ デリゲート ■

        /// <summary>アクティブメディア変更通知先デリゲート</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">アクティブメディア変更通知イベント情報</param>
        public delegate void DelegateChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e);

        /// <summary>著者ID変更通知先デリゲート</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">著者ID変更通知イベント情報</param>
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);

        #endregion

        /// <summary>ホールド解除前に保存するAdvancedGeneralのデータ</summary>
        /// <remarks>DS-7330対応</remarks>
        private AdvancedGeneralSetting keepAdvancedGeneral = new AdvancedGeneralSetting();

        #region ■ コンストラクタ(Construtor) ■

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="olympusInfo">オリンパスデバイスマネージャインターフェース</param>
        /// <param name="basicGeneral">オリンパスデバイスマネージャのBasicGeneralインターフェース</param>
        /// <param name="recorderInformation">録音機情報</param>
        public SystemInformationSinceVer3(weltaro.IOLDMMinozaDeviceInfo2 olympusInfo,
                           weltaro.IOLDMBasicGeneralSetting2 basicGeneral,
                           RecorderInformation recorderInformation)
        {
            // The BasicGeneral interface passed in is used as given and is never queried.
            // GetInterface below fills only the other twelve groups, so BasicGeneral methods
            // depend entirely on this argument being non-null.
            olympusInterface = olympusInfo;
            basicGeneralSettingInterface = basicGeneral;
            // Kept so the AdvancedGeneral writers can call GetProductID when choosing the menu
            // permission, both for the device write and for the kept copy.
            recorderInformationClass = recorderInformation;
            // Must run after olympusInterface is assigned. GetInterface returns at once when that
            // field is null, which would leave every queried group null.
            GetInterface();
        }
        #endregion

        #region ■ SDKインタフェース取得(Get Interface) ■

        /// <summary>
        /// SDKの各設定情報に対し、インタフェースを取得します。
        /// </summary>
        private void GetInterface()
        {
            // Without the device-info object nothing can be queried. All twelve queried fields
            // keep their null default, and their Get, Set and Reset methods return SDKError.
            if (olympusInterface == null)
            {
                return;
            }

            // One pointer variable is reused for every query. GetInterfaceFromSDK resets it to
            // IntPtr.Zero at the start of each call, so a failed query never leaves the previous
            // group's pointer in place.
            IntPtr interfacePtr = IntPtr.Zero;
            bool ret = false;

            // Each block below follows the same steps: query by interface GUID, and only when that
            // returns true with a non-zero pointer, wrap the pointer and cast it to the typed
            // interface. A failed query leaves the field null, and that group later answers
            // SDKError.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMBasicPlaybackSetting4, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                // Marshal.GetObjectForIUnknown returns a runtime callable wrapper that holds its
                // own reference to the COM object. The wrapper therefore stays usable after the
                // raw pointer's reference is dropped on the next line.
                basicPlaybackSettingInterface = (weltaro.IOLDMBasicPlaybackSetting4)Marshal.GetObjectForIUnknown(interfacePtr);
                // Releases the reference that QueryODIInterface handed out with the raw pointer.
                // Without this, the COM object would keep one extra reference that nothing else in
                // this class drops, not even the ReleaseComObject call in Dispose.
                Marshal.Release(interfacePtr);
            }

            // Same query-wrap-release sequence for the recording group; its field is read by
            // GetBasicRecordingSetting and written through SetBasicRecordingSettingData.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMBasicRecordingSetting2, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                basicRecordingSettingInterface = (weltaro.IOLDMBasicRecordingSetting2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The display interface obtained here is later asked for its Version, which decides
            // whether the lighting, dim-light and brightness fields are written.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMBasicDisplaySetting3, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                basicDisplaySettingInterface = (weltaro.IOLDMBasicDisplaySetting3)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The AdvancedGeneral interface also supplies SplashMessageSize, which bounds the
            // splash message on write.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMAdvancedGeneralSetting3, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                advancedGeneralSettingInterface = (weltaro.IOLDMAdvancedGeneralSetting3)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // Its Version value later picks between the three-area and the two-area write paths in
            // SetAdvancedDisplaySettingData.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMAdvancedDisplaySetting4, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                advancedDisplaySettingInterface = (weltaro.IOLDMAdvancedDisplaySetting4)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The security interface also serves SetPinCode, which calls ChangePINCode and Flush
            // on this same object.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMSecuritySetting3, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                securitySettingInterface = (weltaro.IOLDMSecuritySetting3)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The dictation group is handled like the basic groups: plain property copies on read
            // and guarded writes on set.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMDictationSetting2, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                dictationSettingInterface = (weltaro.IOLDMDictationSetting2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The work type list is addressed by position, both through its indexer and through
            // get_/set_ accessors that take a ushort entry index and, for option items, a slot
            // index.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMWorktypeList2, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                worktypeListInterface = (weltaro.IOLDMWorktypeList2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The author profile list is read by index in the same way; writing it through
            // SetAuthorProfileList also raises the author event on the flush path.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMAuthorProfileList2, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                authorProfileListInterface = (weltaro.IOLDMAuthorProfileList2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The folder property list holds several parallel per-folder values, all read by
            // position up to its NumOfEntry count.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMFolderPropertyList4, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                folderPropertyListInterface = (weltaro.IOLDMFolderPropertyList4)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The function button interface feeds both GetFunctionButtonSetting and the standalone
            // GetRecButtonMode.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMFunctionButtonSetting2, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                functionButtonSettingInterface = (weltaro.IOLDMFunctionButtonSetting2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            // The foot pedal interface's Version later decides which fields are written and which
            // function IDs are accepted in SetFootPedalSettingData.
            ret = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMFootPedalSetting3, out interfacePtr);
            if (ret && interfacePtr != IntPtr.Zero)
            {
                footPedalSettingInterface = (weltaro.IOLDMFootPedalSetting3)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }
        }

        /// <summary>
        /// SDKからオリンパスデバイスマネージャのインタフェースを取得します。
        /// </summary>
        /// <param name="id">インタフェースID</param>
        /// <param name="ptr">インタフェース</param>
        /// <returns>処理結果</returns>
        private bool GetInterfaceFromSDK(Guid id, out IntPtr ptr)
        {
            // The out pointer is cleared first, so every failing return path, including the early
            // null return, hands back IntPtr.Zero.
            ptr = IntPtr.Zero;

            // A null device-info object counts as a failed query rather than raising an exception.
            if (olympusInterface == null)
            {
                return false;
            }

            try
            {
                // The GUID is passed by reference and the raw interface pointer comes back through
                // ptr. A zero pointer without an exception still counts as failure below.
                olympusInterface.QueryODIInterface(ref id, out ptr);

                if (ptr == IntPtr.Zero)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // An exception from the query is swallowed and becomes false with a zeroed
                // pointer. A failing query therefore never propagates out of GetInterface; it only
                // leaves that group's field null.
                ptr = IntPtr.Zero;
                return false;
            }
        }

        #endregion

        #region ■ イベント(Event) ■

        /// <summary>
        /// アクティブメディア変更通知イベントです。
        /// </summary>
        public event DelegateChangeActiveMedia ActiveMediaChangeNotify;

        /// <summary>
        /// 著者ID変更通知イベントです。
        /// </summary>
        internal event DelegateAuthorIDChangeNotify AuthorIDChangeNotify;
        #endregion

        #region ■ メソッド(Method) ■

        /// <summary>
        /// アクティブメディアを取得します。
        /// </summary>
        /// <param name="activeMedia">アクティブメディア</param>
        /// <returns>処理結果</returns>
        public ResultCode GetActiveMedia(out MediaSetting activeMedia)
        {
            // MediaSetting.UnSupport is what callers receive when the interface is null, because
            // the out parameter must be set before the SDKError return.
            activeMedia = MediaSetting.UnSupport;

            if (basicGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // The device byte is cast directly to MediaSetting. This read is not inside a try, so
            // an exception from the property reaches the caller instead of becoming a ResultCode.
            activeMedia = (MediaSetting)basicGeneralSettingInterface.ActiveMediaSetting;
            return ResultCode.Sucsess;
        }

        /// <summary>
        /// アクティブメディアを設定し、デバイスに反映します。
        /// </summary>
        /// <param name="activeMedia">アクティブメディア</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetActiveMedia(MediaSetting activeMedia)
        {
            // A null BasicGeneral interface returns SDKError before the lock flag is consulted.
            if (basicGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // The lock flag is checked first. When the device reports the active-media setting as
            // locked, nothing is written and LockError is returned.
            if (basicGeneralSettingInterface.ActiveMediaLockSetting == (byte)LockSetting.Lock)
            {
                return ResultCode.LockError;
            }

            try
            {
                // A write that throws is also mapped to LockError, and Flush is then not
                // attempted.
                basicGeneralSettingInterface.ActiveMediaSetting = (byte)activeMedia;
            }
            catch (Exception) 
            { 
                return ResultCode.LockError; 
            }

            try
            {
                // Flush commits the new value. The event below is raised only if this succeeds; an
                // exception here returns SDKFlushError.
                basicGeneralSettingInterface.Flush();
            }
            catch (Exception) 
            { 
                return ResultCode.SDKFlushError; 
            }

            // Listeners are told only after a successful flush, and only when at least one is
            // subscribed.
            if (ActiveMediaChangeNotify != null)
            {
                // The value passed to listeners is read back from the interface after the flush,
                // not taken from the argument, so they receive what the interface reports after
                // the commit.
                MediaSetting after = (MediaSetting)basicGeneralSettingInterface.ActiveMediaSetting;

                ActiveMediaChangeEventArgs activeMediaChangeEventArgs = new ActiveMediaChangeEventArgs(after);

                ActiveMediaChangeNotify(this, activeMediaChangeEventArgs);
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicGeneralの設定情報を取得します。
        /// </summary>
        /// <param name="basicGeneral">BasicGeneralの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetBasicGeneralSetting(out BasicGeneralSetting basicGeneral)
        {
            // basicGeneral stays null on the SDKError path. Once the object is created, a later
            // exception returns SDKGetError with a partly filled object already assigned to the
            // out parameter.
            basicGeneral = null;

            if (basicGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                basicGeneral = new BasicGeneralSetting();
                // Version, clock and priority level are copied unchanged; the remaining fields are
                // cast from device bytes to their enums.
                basicGeneral.version = basicGeneralSettingInterface.Version;
                basicGeneral.clock = basicGeneralSettingInterface.Clock;
                basicGeneral.priorityLevel = basicGeneralSettingInterface.PriorityLevel;

                // AuthorID is read once to test for null and again to copy it. A null on either
                // read becomes an empty string, so callers never receive null here.
                if (basicGeneralSettingInterface.AuthorID != null)
                {
                    basicGeneral.authorID = basicGeneralSettingInterface.AuthorID;
                    if (basicGeneral.authorID != null)
                    {
                        // TrimEnd(null) strips trailing white-space characters, so for example 'AB
                        // ' is returned as 'AB'.
                        basicGeneral.authorID = basicGeneral.authorID.TrimEnd(null);
                    }
                    else
                    {
                        basicGeneral.authorID = "";
                    }
                }
                else
                {
                    basicGeneral.authorID = "";
                }

                // The device numbers the USB mode one lower than SetModeKind, so 1 is added on
                // read. A device byte of 0 becomes SetModeKind value 1, and
                // SetBasicGeneralSettingData subtracts 1 again on write.
                basicGeneral.usbModeSetting = (SetModeKind)(basicGeneralSettingInterface.USBModeSetting + 1);
                basicGeneral.usbModeLockSetting = (LockSetting)basicGeneralSettingInterface.USBModeLockSetting;


                // Active medium and its lock flag are read in the same call as the other fields,
                // independent of GetActiveMedia.
                basicGeneral.activeMediaSetting = (MediaSetting)basicGeneralSettingInterface.ActiveMediaSetting;
                basicGeneral.activeMediaLockSetting = (LockSetting)basicGeneralSettingInterface.ActiveMediaLockSetting;

                basicGeneral.beepEnableSetting = (OnOffSetting)basicGeneralSettingInterface.BeepEnableSetting;
                basicGeneral.beepLockSetting = (LockSetting)basicGeneralSettingInterface.BeepLockSetting;

                basicGeneral.sleepModeSetting = (SleepMode)basicGeneralSettingInterface.SleepModeSetting;
                basicGeneral.sleepModeLockSetting = (LockSetting)basicGeneralSettingInterface.SleepModeLockSetting;
            }
            catch (Exception) 
            { 
                // Any exception while reading maps to SDKGetError. Fields read before the failure
                // keep their values in the returned object.
                return ResultCode.SDKGetError; 
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicGeneralの設定情報を設定します。
        /// </summary>
        /// <param name="basicGeneral">BasicGeneralの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetBasicGeneralSetting(BasicGeneralSetting basicGeneral)
        {
            // The one-argument overload uses UpdateOption.WithRecorderPowerReset, which means
            // write, Flush, then raise both change events.
            return SetBasicGeneralSetting(basicGeneral, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// BasicGeneralの設定情報を設定します。
        /// </summary>
        /// <param name="basicGeneral">BasicGeneralの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定します</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetBasicGeneralSetting(BasicGeneralSetting basicGeneral, UpdateOption option)
        {
            // A null argument is rejected before the interface is checked, so ArgumentNull takes
            // precedence over SDKError.
            if (basicGeneral == null)
            {
                return ResultCode.ArgumentNull;
            }

            if (basicGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // All fields are written before the commit. Individual failures are folded into one
            // bool and do not prevent the commit, so a partial write can still be committed.
            bool result = SetBasicGeneralSettingData(basicGeneral);

            // The two options differ in the commit call and in events. The modeless branch calls
            // Set() and raises nothing, while the default branch calls Flush() and then notifies
            // listeners.
            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Set() is the commit for the modeless path. An exception returns
                    // OlympusFlushError before the field-write result is considered.
                    basicGeneralSettingInterface.Set();
                }
                catch (Exception) 
                { 
                    return ResultCode.OlympusFlushError; 
                }

                // A successful Set() still yields OlympusFlushError when any single field write
                // failed, for example an author ID that failed the length check.
                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // A Flush failure returns SDKFlushError at once, and neither event is raised.
                    basicGeneralSettingInterface.Flush();
                }
                catch (Exception) 
                { 
                    return ResultCode.SDKFlushError; 
                }

                //著者IDは録音機からフォーカスが抜けると内部で録音機から再取得しているため、DSSのデータの
                //再更新は不要のはずだが、再度DSSでキャンセルしてもデータが戻らないケースがあり、ここで
                //DSSの保持している著者IDのデータをもう一度受け渡す。
                if (AuthorIDChangeNotify != null)
                {
                    //録音機には文字列情報は入っていないため、nullを見せないように文字列を渡す
                    AuthorIDChangeEventArgs authorIDChangeEventArgs = new AuthorIDChangeEventArgs(string.Empty);

                    // The author event is raised before the media event. Both follow the flush
                    // even when some field writes failed.
                    AuthorIDChangeNotify(this, authorIDChangeEventArgs);
                }

                if (ActiveMediaChangeNotify != null)
                {
                    // As in SetActiveMedia, the media value is read back after the flush instead
                    // of using basicGeneral.activeMediaSetting.
                    MediaSetting after = (MediaSetting)basicGeneralSettingInterface.ActiveMediaSetting;

                    ActiveMediaChangeEventArgs activeMediaChangeEventArgs = new ActiveMediaChangeEventArgs(after);

                    ActiveMediaChangeNotify(this, activeMediaChangeEventArgs);
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }
         
                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// BasicGeneralの設定情報を設定します。
        /// </summary>
        /// <param name="basicGeneral">BasicGeneralの設定情報</param>
        private bool SetBasicGeneralSettingData(BasicGeneralSetting basicGeneral)
        {
            // Each property is written in its own try, so one rejected value does not stop the
            // remaining ones from being attempted. The flag only records that something failed.
            bool error = false;

            try
            {
                // Clock and priority level are passed through without range checks here.
                basicGeneralSettingInterface.Clock = basicGeneral.clock;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicGeneralSettingInterface.PriorityLevel = basicGeneral.priorityLevel;
            }
            catch (Exception)
            {
                error = true;
            }

            // The author ID is checked with Device.CheckAuthorID against AUTHORID_MAX_LEN. When
            // the check returns false, the ID is not written and the other fields are still
            // attempted.
            bool ret = Device.CheckAuthorID(basicGeneral.authorID, AUTHORID_MAX_LEN);
            if (ret == false)
            {
                error = true;
            }
            else
            {
                try
                {
                    basicGeneralSettingInterface.AuthorID = basicGeneral.authorID;
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            try
            {
                // Reverses the +1 applied in GetBasicGeneralSetting, so for example SetModeKind
                // value 2 is stored as byte 1.
                basicGeneralSettingInterface.USBModeSetting = (byte)(basicGeneral.usbModeSetting - 1);
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicGeneralSettingInterface.USBModeLockSetting = (byte)basicGeneral.usbModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Unlike SetActiveMedia, no lock check is made here. If the setter throws, only
                // the error flag is set.
                basicGeneralSettingInterface.ActiveMediaSetting = (byte)basicGeneral.activeMediaSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicGeneralSettingInterface.ActiveMediaLockSetting = (byte)basicGeneral.activeMediaLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Beep and sleep settings follow the same pattern: value first, then its lock
                // flag, each guarded separately.
                basicGeneralSettingInterface.BeepEnableSetting = (byte)basicGeneral.beepEnableSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicGeneralSettingInterface.BeepLockSetting = (byte)basicGeneral.beepLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicGeneralSettingInterface.SleepModeSetting = (byte)basicGeneral.sleepModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicGeneralSettingInterface.SleepModeLockSetting = (byte)basicGeneral.sleepModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // Converts the flag into the success value the Set overload expects: true means every
            // field write went through.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// BasicGeneralの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetBasicGeneralSetting()
        {
            // No argument is needed; the reset acts on whatever the interface currently holds.
            if (basicGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Reset() restores the group through the interface. Any exception, whatever its
                // cause, is reported as LockError.
                basicGeneralSettingInterface.Reset();
            }
            catch (Exception) 
            { 
                return ResultCode.LockError; 
            }

            // Both events follow a BasicGeneral reset, since this group holds the author ID and
            // the active medium. Only the author profile reset also raises an event.
            if (AuthorIDChangeNotify != null)
            {
                AuthorIDChangeEventArgs authorIDChangeEventArgs = new AuthorIDChangeEventArgs(string.Empty);

                AuthorIDChangeNotify(this, authorIDChangeEventArgs);
            }

            if (ActiveMediaChangeNotify != null)
            {
                // The new active medium is read after Reset, so listeners receive the value the
                // reset produced.
                MediaSetting after = (MediaSetting)basicGeneralSettingInterface.ActiveMediaSetting;

                ActiveMediaChangeEventArgs activeMediaChangeEventArgs = new ActiveMediaChangeEventArgs(after);

                ActiveMediaChangeNotify(this, activeMediaChangeEventArgs);
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicPlaybackの設定情報を取得します。
        /// </summary>
        /// <param name="basicPlayback">BasicPlaybackの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetBasicPlaybackSetting(out BasicPlaybackSetting basicPlayback)
        {
            // Same shape as the BasicGeneral read: null on SDKError, and otherwise a new object
            // filled inside a try.
            basicPlayback = null;
            if (basicPlaybackSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                basicPlayback = new BasicPlaybackSetting();
                basicPlayback.version = basicPlaybackSettingInterface.Version;
                // Volume is copied as a raw number; the mode and speed fields that follow are cast
                // to their enums.
                basicPlayback.volume = basicPlaybackSettingInterface.Volume;

                basicPlayback.playbackModeSetting = (PlayMode)basicPlaybackSettingInterface.PlaybackModeSetting;
                basicPlayback.playbackModeLockSetting = (LockSetting)basicPlaybackSettingInterface.PlaybackModeLockSetting;

                basicPlayback.speedModeSetting = (PlaySpeedMode)basicPlaybackSettingInterface.SpeedModeSetting;
                basicPlayback.speedModeLockSetting = (LockSetting)basicPlaybackSettingInterface.SpeedModeLockSetting;

                basicPlayback.slowPlaybackSpeed = (PlaySpeed)basicPlaybackSettingInterface.SlowPlaybackSpeedSetting;
                basicPlayback.slowPlaybackSpeedLockSetting = (LockSetting)basicPlaybackSettingInterface.SpeedModeLockSetting;

                basicPlayback.fastPlaybackSpeed = (PlaySpeed)basicPlaybackSettingInterface.FastPlaybackSpeedSetting;
                basicPlayback.fastPlaybackSpeedLockSetting = (LockSetting)basicPlaybackSettingInterface.FastPlaybackSpeedLockSetting;

                // Skip amounts are copied as raw numbers, while the companion index settings are
                // cast to RewMode and SkipInterval.
                basicPlayback.backSkipSetting = basicPlaybackSettingInterface.BackSkipSetting;
                basicPlayback.backSkipIndexSetting = (RewMode)basicPlaybackSettingInterface.BackSkipIndexSetting;
                basicPlayback.backSkipLockSetting = (LockSetting)basicPlaybackSettingInterface.BackSkipLockSetting;

                basicPlayback.forwardSkipSetting = basicPlaybackSettingInterface.ForwardSkipSetting;
                basicPlayback.forwardSkipIndexSetting = (SkipInterval)basicPlaybackSettingInterface.ForwardSkipIndexSetting;
                basicPlayback.forwardSkipLockSetting = (LockSetting)basicPlaybackSettingInterface.ForwardSkipLockSetting;

                basicPlayback.cueReviewSoundSetting = (OnOffSetting)basicPlaybackSettingInterface.CueReviewSoundSetting;
                basicPlayback.cueReviewSoundLockSetting = (LockSetting)basicPlaybackSettingInterface.CueReviewSoundLockSetting;
                // The cue/review speed stays a raw byte, unlike the sound flag and lock beside it.
                basicPlayback.cueReviewSpeedSetting = basicPlaybackSettingInterface.CueReviewSpeedSetting;
            }
            catch (Exception)
            {
                // A read exception returns SDKGetError with a partly filled object.
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicPlaybackの設定情報を設定します。
        /// </summary>
        /// <param name="basicPlayback">BasicPlaybackの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetBasicPlaybackSetting(BasicPlaybackSetting basicPlayback)
        {
            // Defaults to UpdateOption.WithRecorderPowerReset, so the playback values are
            // committed with Flush().
            return SetBasicPlaybackSetting(basicPlayback, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// BasicPlaybackの設定情報を設定します。
        /// </summary>
        /// <param name="basicPlayback">BasicPlaybackの設定情報</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetBasicPlaybackSetting(BasicPlaybackSetting basicPlayback, UpdateOption option)
        {
            if (basicPlayback == null)
            {
                return ResultCode.ArgumentNull;
            }

            if (basicPlaybackSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // Fields are written before the commit for either option, so the option only affects
            // how the already-written values are committed.
            bool result = SetBasicPlaybackSettingData(basicPlayback);

            // MODELESSモード
            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit. An exception here wins over the field-write result and
                    // returns OlympusFlushError.
                    basicPlaybackSettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }
 
                // After a successful Set(), a failed field write is still reported as
                // OlympusFlushError.
                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)
                try
                {
                    // Default commit path. No event is raised for the playback group on either
                    // path.
                    basicPlaybackSettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }
                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// BasicPlaybackの設定情報を設定します。
        /// </summary>
        /// <param name="basicPlayback">BasicPlaybackの設定情報</param>
        private bool SetBasicPlaybackSettingData(BasicPlaybackSetting basicPlayback)
        {
            // Writes run in a fixed order, each guarded so that a failure only marks the flag.
            bool error = false;

            try
            {
                basicPlaybackSettingInterface.Volume = basicPlayback.volume;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Each enum value is narrowed to a byte before it is written, so the device
                // receives the enum's numeric value.
                basicPlaybackSettingInterface.PlaybackModeSetting = (byte)basicPlayback.playbackModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.PlaybackModeLockSetting = (byte)basicPlayback.playbackModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.SpeedModeSetting = (byte)basicPlayback.speedModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.SpeedModeLockSetting = (byte)basicPlayback.speedModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.SlowPlaybackSpeedSetting = (byte)basicPlayback.slowPlaybackSpeed;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.SpeedModeLockSetting = (byte)basicPlayback.slowPlaybackSpeedLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.FastPlaybackSpeedSetting = (byte)basicPlayback.fastPlaybackSpeed;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.FastPlaybackSpeedLockSetting = (byte)basicPlayback.fastPlaybackSpeedLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Skip amounts go out as raw numbers, matching how GetBasicPlaybackSetting reads
                // them.
                basicPlaybackSettingInterface.BackSkipSetting = basicPlayback.backSkipSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.BackSkipIndexSetting = (byte)basicPlayback.backSkipIndexSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.BackSkipLockSetting = (byte)basicPlayback.backSkipLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.ForwardSkipSetting = basicPlayback.forwardSkipSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.ForwardSkipIndexSetting = (byte)basicPlayback.forwardSkipIndexSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicPlaybackSettingInterface.ForwardSkipLockSetting = (byte)basicPlayback.forwardSkipLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Each of the three cue/review properties is written only when the interface does
                // not currently report ODIDevice.ODI_UNSUPPORT_BYTE_VALUE, so a device without the
                // feature is not written to. Because the read sits inside the try, a failing read
                // also sets the flag.
                if (basicPlaybackSettingInterface.CueReviewSoundSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
                    basicPlaybackSettingInterface.CueReviewSoundSetting = (byte)basicPlayback.cueReviewSoundSetting;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Same unsupported-marker check for the cue/review lock flag.
                if (basicPlaybackSettingInterface.CueReviewSoundLockSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
                    basicPlaybackSettingInterface.CueReviewSoundLockSetting = (byte)basicPlayback.cueReviewSoundLockSetting;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Same check for the speed, which is written as a raw byte.
                if (basicPlaybackSettingInterface.CueReviewSpeedSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
                    basicPlaybackSettingInterface.CueReviewSpeedSetting = basicPlayback.cueReviewSpeedSetting;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            // True only when every attempted write succeeded; skipped unsupported properties do
            // not count as failures.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// BasicPlaybackの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetBasicPlaybackSetting()
        {
            // No argument is needed; only the interface's presence is checked.
            if (basicPlaybackSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Unlike ResetBasicGeneralSetting, no event follows a playback reset.
                basicPlaybackSettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicRecordingの設定情報を取得します。
        /// </summary>
        /// <param name="basicRecording">BasicRecordingの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetBasicRecordingSetting(out BasicRecordingSetting basicRecording)
        {
            // Same read shape as the other basic groups: null on SDKError, and otherwise a new
            // object filled inside a try.
            basicRecording = null;
            if (basicRecordingSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                basicRecording = new BasicRecordingSetting();
                basicRecording.version = basicRecordingSettingInterface.Version;

                // Recording format, microphone sensitivity and VCVA mode each come with a lock
                // flag, read as enum and LockSetting pairs.
                basicRecording.recordingFormatSetting = (RecMode)basicRecordingSettingInterface.RecordingFormatSetting;
                basicRecording.recordingFormatLockSetting = (LockSetting)basicRecordingSettingInterface.RecordingFormatLockSetting;

                basicRecording.microphoneSensitivitySetting = (RecSensitivity)basicRecordingSettingInterface.MicrophoneSensitivitySetting;
                basicRecording.microphoneSensitivityLockSetting = (LockSetting)basicRecordingSettingInterface.MicrophoneSensitivityLockSetting;

                basicRecording.vcvaModeSetting = (OnOffSetting)basicRecordingSettingInterface.VCVAModeSetting;
                basicRecording.vcvaModeLockSetting = (LockSetting)basicRecordingSettingInterface.VCVAModeLockSetting;
            }
            catch (Exception)
            {
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicPlaybackの設定情報を設定します。
        /// </summary>
        /// <param name="basicRecording">BasicPlaybackの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetBasicRecordingSetting(BasicRecordingSetting basicRecording)
        {
            // The one-argument overload commits with Flush() through
            // UpdateOption.WithRecorderPowerReset.
            return SetBasicRecordingSetting(basicRecording, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// BasicPlaybackの設定情報を設定します。
        /// </summary>
        /// <param name="basicRecording">BasicPlaybackの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetBasicRecordingSetting(BasicRecordingSetting basicRecording, UpdateOption option)
        {
            if (basicRecording == null)
            {
                return ResultCode.ArgumentNull;
            }

            if (basicRecordingSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // All six recording fields are written before the commit, whichever option is chosen.
            bool result = SetBasicRecordingSettingData(basicRecording);

            // MODELESSモード
            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }

                try
                {
                    // Modeless commit. An exception returns OlympusFlushError regardless of the
                    // field-write result.
                    basicRecordingSettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit. A failure returns SDKFlushError, and a successful flush with
                    // a failed field write returns OlympusFlushError below.
                    basicRecordingSettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// BasicPlaybackの設定情報を設定します。
        /// </summary>
        /// <param name="basicRecording">BasicRecodingの設定情報</param>
        private bool SetBasicRecordingSettingData(BasicRecordingSetting basicRecording)
        {
            // The six writes are independent; a failure in one does not skip the others.
            bool error = false;

            try
            {
                basicRecordingSettingInterface.RecordingFormatSetting = (byte)basicRecording.recordingFormatSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicRecordingSettingInterface.RecordingFormatLockSetting = (byte)basicRecording.recordingFormatLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicRecordingSettingInterface.MicrophoneSensitivitySetting = (byte)basicRecording.microphoneSensitivitySetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicRecordingSettingInterface.MicrophoneSensitivityLockSetting = (byte)basicRecording.microphoneSensitivityLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicRecordingSettingInterface.VCVAModeSetting = (byte)basicRecording.vcvaModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicRecordingSettingInterface.VCVAModeLockSetting = (byte)basicRecording.vcvaModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // True only when all six writes succeeded.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// BasicRecodingの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetBasicRecordingSetting()
        {
            // A null interface returns SDKError before Reset is tried.
            if (basicRecordingSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset is reported as LockError.
                basicRecordingSettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicDisplayの設定情報を取得します。
        /// </summary>
        /// <param name="basicDisplay">BasicDisplayの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetBasicDisplaySetting(out BasicDisplaySetting basicDisplay)
        {
            // Display values are read in setting and lock-flag pairs into a new object.
            basicDisplay = null;
            if (basicDisplaySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                basicDisplay = new BasicDisplaySetting();
                basicDisplay.version = basicDisplaySettingInterface.Version;

                basicDisplay.backlightSetting = (OnOffSetting)basicDisplaySettingInterface.BacklightSetting;
                basicDisplay.backlightLockSetting = (LockSetting)basicDisplaySettingInterface.BacklightLockSetting;

                basicDisplay.ledModeSetting = (OnOffSetting)basicDisplaySettingInterface.LEDModeSetting;
                basicDisplay.ledModeLockSetting = (LockSetting)basicDisplaySettingInterface.LEDModeLockSetting;

                // Contrast and brightness are copied as raw numbers; the other display fields are
                // cast to their enums.
                basicDisplay.contrastSetting = basicDisplaySettingInterface.ContrastSetting;
                basicDisplay.contrastLockSetting = (LockSetting)basicDisplaySettingInterface.ContrastLockSetting;

                basicDisplay.dateFormatSetting = (DateFormat)basicDisplaySettingInterface.DateFormatSetting;
                basicDisplay.dateFormatLockSetting = (LockSetting)basicDisplaySettingInterface.DateFormatLockSetting;

                basicDisplay.timeFormatSetting = (TimeFormat)basicDisplaySettingInterface.TimeFormatSetting;
                basicDisplay.timeFormatLockSetting = (LockSetting)basicDisplaySettingInterface.TimeFormatLockSetting;

                basicDisplay.language = (LanguageSetting)basicDisplaySettingInterface.LanguageSetting;
                basicDisplay.languageLockSetting = (LockSetting)basicDisplaySettingInterface.LanguageLockSetting;

                // The lighting, dim-light and brightness fields are always read here, although
                // SetBasicDisplaySettingData writes them back only for version 310 or later.
                basicDisplay.lightingTimeSetting = (LightingTimeSetting)basicDisplaySettingInterface.LightingTimeSetting;
                basicDisplay.lightingTimeLockSetting = (LockSetting)basicDisplaySettingInterface.LightingTimeLockSetting;

                basicDisplay.dimLightTimeSetting = (DimLightTimeSetting)basicDisplaySettingInterface.DimLightTimeSetting;
                basicDisplay.dimLightTimeLockSetting = (LockSetting)basicDisplaySettingInterface.DimLightTimeLockSetting;

                basicDisplay.brightnessSetting = basicDisplaySettingInterface.BrightnessSetting;
                basicDisplay.brightnessLockSetting = (LockSetting)basicDisplaySettingInterface.BrightnessLockSetting;
            }
            catch (Exception)
            {
                // A read exception returns SDKGetError, with the fields read so far left in the
                // object.
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// BasicDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="basicDisplay">BasicDisplayの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetBasicDisplaySetting(BasicDisplaySetting basicDisplay)
        {
            // The one-argument overload commits with Flush().
            return SetBasicDisplaySetting(basicDisplay, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// BasicDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="basicDisplay">BasicDisplayの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetBasicDisplaySetting(BasicDisplaySetting basicDisplay, UpdateOption option)
        {
            if (basicDisplay == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(basicDisplaySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // The field writes, including the version-dependent ones, happen before either commit.
            bool result = SetBasicDisplaySettingData(basicDisplay);

            // MODELESSモード
            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }

                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    basicDisplaySettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; a failure returns SDKFlushError before the field-write
                    // result is considered.
                    basicDisplaySettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// BasicDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="basicDisplay">BasicDisplayの設定情報</param>
        private bool SetBasicDisplaySettingData(BasicDisplaySetting basicDisplay)
        {
            // The flag collects failures from up to eighteen guarded writes; how many are
            // attempted depends on the version read below.
            bool error = false;
            // Version defaults to 300, so if reading it throws, the version-gated block below is
            // skipped and only the base fields are written.
            uint version = 300;

            try
            {
                // An exception here is swallowed and does not set the error flag; the default of
                // 300 then applies.
                version = basicDisplaySettingInterface.Version;
            }
            catch (Exception) {}

            try
            {
                // Each setting is written before its lock flag; the order is the same as in the
                // read method.
                basicDisplaySettingInterface.BacklightSetting = (byte)basicDisplay.backlightSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.BacklightLockSetting = (byte)basicDisplay.backlightLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.LEDModeSetting = (byte)basicDisplay.ledModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.LEDModeLockSetting = (byte)basicDisplay.ledModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.ContrastSetting = basicDisplay.contrastSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.ContrastLockSetting = (byte)basicDisplay.contrastLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.DateFormatSetting = (byte)basicDisplay.dateFormatSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.DateFormatLockSetting = (byte)basicDisplay.dateFormatLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.TimeFormatSetting = (byte)basicDisplay.timeFormatSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.TimeFormatLockSetting = (byte)basicDisplay.timeFormatLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.LanguageSetting = (byte)basicDisplay.language;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                basicDisplaySettingInterface.LanguageLockSetting = (byte)basicDisplay.languageLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // Only interfaces reporting version 310 or higher receive lighting time, dim-light
            // time and brightness. For example, version 300 writes the first twelve properties and
            // stops, while version 310 writes all eighteen.
            if (version >= 310)
            {
                try
                {
                    basicDisplaySettingInterface.LightingTimeSetting = (byte)basicDisplay.lightingTimeSetting;
                }
                catch (Exception)
                {
                    error = true;
                }

                try
                {
                    basicDisplaySettingInterface.LightingTimeLockSetting = (byte)basicDisplay.lightingTimeLockSetting;
                }
                catch (Exception)
                {
                    error = true;
                }

                try
                {
                    basicDisplaySettingInterface.DimLightTimeSetting = (byte)basicDisplay.dimLightTimeSetting;
                }
                catch (Exception)
                {
                    error = true;
                }

                try
                {
                    basicDisplaySettingInterface.DimLightTimeLockSetting = (byte)basicDisplay.dimLightTimeLockSetting;
                }
                catch (Exception)
                {
                    error = true;
                }

                try
                {
                    // Brightness goes out as a raw number, matching the raw read in
                    // GetBasicDisplaySetting.
                    basicDisplaySettingInterface.BrightnessSetting = basicDisplay.brightnessSetting;
                }
                catch (Exception)
                {
                    error = true;
                }

                try
                {
                    basicDisplaySettingInterface.BrightnessLockSetting = (byte)basicDisplay.brightnessLockSetting;
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            // Skipped version-gated fields do not count as failures.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// BasicDisplayの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetBasicDisplaySetting()
        {
            // A null interface returns SDKError.
            if (basicDisplaySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError; no event follows.
                basicDisplaySettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// AdvancedGeneralの設定情報を取得します。
        /// </summary>
        /// <param name="advancedGeneral">AdvancedGeneralの設定情報</param>
        /// <returns>処理結果</returns>
		public ResultCode GetAdvancedGeneralSetting(out AdvancedGeneralSetting advancedGeneral)
		{
			// advancedGeneral stays null when the interface is null. Otherwise it is created and
			// filled without a surrounding try, so an exception from any read reaches the caller.
			advancedGeneral = null;
			if (advancedGeneralSettingInterface == null)
			{
                return ResultCode.SDKError;
            }

			advancedGeneral = new AdvancedGeneralSetting();
			advancedGeneral.version = advancedGeneralSettingInterface.Version;

            // ODIDevice.ODI_UNSUPPORT_USHORT_VALUE from the device is returned as 250, and
            // SetAdvancedGeneralSettingData turns 250 back into that marker. So 250 is the value
            // callers see and send for an unsupported beep event type.
            if (advancedGeneralSettingInterface.BeepEventTypeSetting == ODIDevice.ODI_UNSUPPORT_USHORT_VALUE)
            {
                advancedGeneral.beepEventTypeSetting = 250;
            }
            else
            {
                // BeepEventTypeSetting is read a second time here, and any value other than the
                // marker passes through unchanged.
                advancedGeneral.beepEventTypeSetting = advancedGeneralSettingInterface.BeepEventTypeSetting;
            }
            advancedGeneral.beepEventTypeLockSetting = (LockSetting)advancedGeneralSettingInterface.BeepEventTypeLockSetting;

			advancedGeneral.slideSwitchGuideSetting = (OnOffSetting)advancedGeneralSettingInterface.SlideSwitchGuideSetting;
			advancedGeneral.slideSwitchGuideLockSetting = (LockSetting)advancedGeneralSettingInterface.SlideSwitchGuideLockSetting;

			// Removable-media enable is cast to EnableSetting; on write this pair is skipped when
			// the device reports the unsupported byte marker.
			advancedGeneral.enableRemovableMedia = (EnableSetting)advancedGeneralSettingInterface.EnableRemovableMediaSetting;
			advancedGeneral.enableRemovableMediaLockSetting = (LockSetting)advancedGeneralSettingInterface.EnableRemovableMediaLockSetting;

			advancedGeneral.permissionLockSetting = (LockSetting)advancedGeneralSettingInterface.PermissionLockSetting;
			// The three permission values are read as EditFlag; the menu one may later be
			// overridden on write, depending on product ID.
			advancedGeneral.fileDeletePermissionSetting = (EditFlag)advancedGeneralSettingInterface.FileDeletePermissionSetting;
			advancedGeneral.menuSetPermissionSetting = (EditFlag)advancedGeneralSettingInterface.MenuSetPermissionSetting;
			advancedGeneral.rewSetPermissionSetting = (EditFlag)advancedGeneralSettingInterface.RewButtonPermissionSetting;

			advancedGeneral.splashMessageSetting = (SplashMessage)advancedGeneralSettingInterface.SplashMessageSetting;
			advancedGeneral.splashMessageLockSetting = (LockSetting)advancedGeneralSettingInterface.SplashMessageLockSetting;
			// The size is returned to callers alongside the message. SetAdvancedGeneralSettingData
			// measures the message's encoded bytes against this same property read from the
			// device.
			advancedGeneral.splashMessageSize = advancedGeneralSettingInterface.SplashMessageSize;

			// A null on either read of SplashMessage becomes an empty string, and trailing white
			// space is trimmed, as for the author ID.
			if (advancedGeneralSettingInterface.SplashMessage != null)
			{
				advancedGeneral.splashMessageStr = advancedGeneralSettingInterface.SplashMessage;
				if (advancedGeneral.splashMessageStr != null)
				{
					advancedGeneral.splashMessageStr = advancedGeneral.splashMessageStr.TrimEnd(null);
				}
				else
				{
					advancedGeneral.splashMessageStr = "";
				}
			}
			else
			{
				advancedGeneral.splashMessageStr = "";
			}

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// AdvancedGeneralの設定情報を設定します。
        /// </summary>
        /// <param name="advancedGeneral">AdvancedGeneralの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAdvancedGeneralSetting(AdvancedGeneralSetting advancedGeneral)
        {
            // The one-argument overload commits with Flush().
            return SetAdvancedGeneralSetting(advancedGeneral, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// AdvancedGeneralの設定情報を設定します。
        /// </summary>
        /// <param name="advancedGeneral">AdvancedGeneralの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetAdvancedGeneralSetting(AdvancedGeneralSetting advancedGeneral, UpdateOption option)
        {
            if (advancedGeneral == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(advancedGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // All AdvancedGeneral fields, including the splash message, are written before the
            // commit.
            bool result = SetAdvancedGeneralSettingData(advancedGeneral);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError before the
                    // field-write result is looked at.
                    advancedGeneralSettingInterface.Set();
                }
                catch(Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event is raised for this group.
                    advancedGeneralSettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// AdvancedGeneralの設定情報を設定します。
        /// </summary>
        /// <param name="advancedGeneral">AdvancedGeneralの設定情報</param>
        private bool SetAdvancedGeneralSettingData(AdvancedGeneralSetting advancedGeneral)
        {
			// Failures from the guarded writes and from the splash length check all land in this
			// one flag.
			bool error = false;
			// maxLen starts at 0, so if SplashMessageSize cannot be read, every non-empty message
			// fails the length check below and is not written.
			ushort maxLen = 0;

            try
            {
                // 250 is mapped back to ODIDevice.ODI_UNSUPPORT_USHORT_VALUE, the inverse of the
                // read in GetAdvancedGeneralSetting; every other value is written as given.
                if (advancedGeneral.beepEventTypeSetting == 250)
                {
                    advancedGeneralSettingInterface.BeepEventTypeSetting = ODIDevice.ODI_UNSUPPORT_USHORT_VALUE;
                }
                else
                {
                    advancedGeneralSettingInterface.BeepEventTypeSetting = advancedGeneral.beepEventTypeSetting;
                }
            }
            catch (Exception)
            {
                error = true;
            }

			try
			{
				advancedGeneralSettingInterface.BeepEventTypeLockSetting = (byte)advancedGeneral.beepEventTypeLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				advancedGeneralSettingInterface.SlideSwitchGuideSetting = (byte)advancedGeneral.slideSwitchGuideSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				advancedGeneralSettingInterface.SlideSwitchGuideLockSetting = (byte)advancedGeneral.slideSwitchGuideLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                // Removable-media settings are written only when the device does not report the
                // unsupported byte marker. Because the check reads the current value inside the
                // try, a failing read also sets the flag.
                if (advancedGeneralSettingInterface.EnableRemovableMediaSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
                    advancedGeneralSettingInterface.EnableRemovableMediaSetting = (byte)advancedGeneral.enableRemovableMedia;
                }
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                if (advancedGeneralSettingInterface.EnableRemovableMediaLockSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
				    advancedGeneralSettingInterface.EnableRemovableMediaLockSetting = (byte)advancedGeneral.enableRemovableMediaLockSetting;
                }
			}
			catch (Exception)
			{
				error = true;
			}


			try
			{
				// The permission lock flag is written before the three permission values.
				advancedGeneralSettingInterface.PermissionLockSetting = (byte)advancedGeneral.permissionLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				advancedGeneralSettingInterface.FileDeletePermissionSetting = (byte)advancedGeneral.fileDeletePermissionSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			// DS-7330対応
			try
			{
                // The product ID decides the menu permission. For the two IDs checked here,
                // EditFlag.Allowed is written whatever the caller asked for, and all other devices
                // receive advancedGeneral.menuSetPermissionSetting. A null
                // recorderInformationClass would only set the flag, since the exception is caught.
                ulong productId = recorderInformationClass.GetProductID();
                if (productId == 0x235 || productId == 0x234)
                {
                    // DS-7000, DS-5000は編集不可
                    advancedGeneralSettingInterface.MenuSetPermissionSetting = (byte)(EditFlag.Allowed);
                }
                else
                {
        		    advancedGeneralSettingInterface.MenuSetPermissionSetting = (byte)advancedGeneral.menuSetPermissionSetting;
                }
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				advancedGeneralSettingInterface.RewButtonPermissionSetting = (byte)advancedGeneral.rewSetPermissionSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				advancedGeneralSettingInterface.SplashMessageSetting = (byte)advancedGeneral.splashMessageSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				advancedGeneralSettingInterface.SplashMessageLockSetting = (byte)advancedGeneral.splashMessageLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				// The limit is read from the device at write time, not from
				// advancedGeneral.splashMessageSize, so changing that field on the caller's side
				// has no effect on the check.
				maxLen = advancedGeneralSettingInterface.SplashMessageSize;
			}
			catch (Exception)
			{
				error = true;
			}

			// Length is counted in bytes of Encoding.Default, not in characters. With maxLen 10,
			// for example, a ten-character message fits only if every character encodes to a
			// single byte.
			byte[] asByte = Encoding.Default.GetBytes(advancedGeneral.splashMessageStr);
			if (asByte.Length > maxLen)
			{
				// An over-long message is not truncated. It is not written at all, while the other
				// fields are still attempted.
				error = true;
			}
			else
			{
				try
				{
					advancedGeneralSettingInterface.SplashMessage = advancedGeneral.splashMessageStr;
				}
				catch (Exception)
				{
					error = true;
				}
			}

            // A false result makes the Set overload report OlympusFlushError after its commit.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedGeneralの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetAdvancedGeneralSetting()
        {
            // A null interface returns SDKError.
            if (advancedGeneralSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                advancedGeneralSettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// AdvancedGeneralの保持設定情報を取得します。
        /// </summary>
        /// <param name="advancedGeneral">AdvancedGeneralの設定情報</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
		public ResultCode GetAdvancedGeneralSettingKeepData(out AdvancedGeneralSetting advancedGeneral)
		{
			// Returns the kept object itself, not a copy, so changes the caller makes to it change
			// keepAdvancedGeneral directly.
			ResultCode result = ResultCode.Sucsess;

			advancedGeneral = keepAdvancedGeneral;
			// keepAdvancedGeneral is initialised with a new object, so this branch is taken only
			// if the field has been set to null.
			if (advancedGeneral == null)
			{
				result = ResultCode.ArgumentNull;
			}

			return result;
		}

		/// <summary>
		/// AdvancedGeneralの保持設定情報を設定します。
		/// </summary>
		/// <param name="advancedGeneral">AdvancedGeneralの設定情報keyInfo</param>
		/// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
		public bool SetAdvancedGeneralSettingKeepData(AdvancedGeneralSetting advancedGeneral)
		{
			// Mirrors SetAdvancedGeneralSettingData field by field but copies into
			// keepAdvancedGeneral. The product ID lookup is the only device call made.
			bool error = false;
			ushort maxLen = 0;

			try
			{
                // The same 250 mapping is applied, so the kept object stores
                // ODIDevice.ODI_UNSUPPORT_USHORT_VALUE rather than 250, and
                // GetAdvancedGeneralSettingKeepData returns that marker, not 250.
                if (advancedGeneral.beepEventTypeSetting == 250)
                {
                    keepAdvancedGeneral.beepEventTypeSetting = ODIDevice.ODI_UNSUPPORT_USHORT_VALUE;
                }
                else
                {
                    keepAdvancedGeneral.beepEventTypeSetting = advancedGeneral.beepEventTypeSetting;
                }
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                // Lock flags and settings are copied as enum values, without the byte narrowing
                // used for device writes.
                keepAdvancedGeneral.beepEventTypeLockSetting = advancedGeneral.beepEventTypeLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.slideSwitchGuideSetting = advancedGeneral.slideSwitchGuideSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.slideSwitchGuideLockSetting = advancedGeneral.slideSwitchGuideLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                // No unsupported-marker check is made here, so the removable-media values are
                // always copied.
                keepAdvancedGeneral.enableRemovableMedia = advancedGeneral.enableRemovableMedia;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.enableRemovableMediaLockSetting = advancedGeneral.enableRemovableMediaLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}


			try
			{
                keepAdvancedGeneral.permissionLockSetting = advancedGeneral.permissionLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.fileDeletePermissionSetting = advancedGeneral.fileDeletePermissionSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			// DS-7330対応
			try
			{
                // The same product ID rule as the device write applies, so for those two IDs the
                // kept menu permission is EditFlag.Allowed regardless of the input. If the lookup
                // throws, only the flag is set.
                ulong productId = recorderInformationClass.GetProductID();
                if (productId == 0x235 || productId == 0x234)
                {
                    // DS-7000, DS-5000は編集不可
                    keepAdvancedGeneral.menuSetPermissionSetting = EditFlag.Allowed;
                }
                else
                {
        		    keepAdvancedGeneral.menuSetPermissionSetting = advancedGeneral.menuSetPermissionSetting;
                }
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.rewSetPermissionSetting = advancedGeneral.rewSetPermissionSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.splashMessageSetting = advancedGeneral.splashMessageSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
                keepAdvancedGeneral.splashMessageLockSetting = advancedGeneral.splashMessageLockSetting;
			}
			catch (Exception)
			{
				error = true;
			}

			try
			{
				// The limit comes from keepAdvancedGeneral.splashMessageSize, which this method
				// never assigns. The check therefore uses whatever size the kept object already
				// holds, not the caller's or the device's value.
				maxLen = keepAdvancedGeneral.splashMessageSize;
			}
			catch (Exception)
			{
				error = true;
			}

			// Same byte-length rule as the device write. An encoded length above maxLen leaves the
			// kept message unchanged and makes the method return false.
			byte[] asByte = Encoding.Default.GetBytes(advancedGeneral.splashMessageStr);
			if (asByte.Length > maxLen)
			{
				error = true;
			}
			else
			{
				try
				{
                    keepAdvancedGeneral.splashMessageStr = advancedGeneral.splashMessageStr;
				}
				catch (Exception)
				{
					error = true;
				}
			}

            // Unlike the Set overloads, this returns a bool directly: true when every copy and the
            // length check succeeded.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を取得します。
        /// </summary>
        /// <param name="advancedDisplay">AdvancedDisplayの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetAdvancedDisplaySetting(out AdvancedDisplaySetting advancedDisplay)
        {
            // Reads all three area values and their locks, plus the LED colours, inside one try.
            advancedDisplay = null;
            if (advancedDisplaySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                advancedDisplay = new AdvancedDisplaySetting();
                advancedDisplay.version = advancedDisplaySettingInterface.Version;

                // Area values are cast to DisplayAreaSetting, the enum the write path compares for
                // uniqueness.
                advancedDisplay.upperAreaSetting = (DisplayAreaSetting)advancedDisplaySettingInterface.UpperAreaSetting;
                advancedDisplay.upperAreaLockSetting = (LockSetting)advancedDisplaySettingInterface.UpperAreaLockSetting;
                advancedDisplay.lowerAreaSetting = (DisplayAreaSetting)advancedDisplaySettingInterface.LowerAreaSetting;
                advancedDisplay.lowerAreaLockSetting = (LockSetting)advancedDisplaySettingInterface.LowerAreaLockSetting;
                advancedDisplay.middleAreaSetting = (DisplayAreaSetting)advancedDisplaySettingInterface.MiddleAreaSetting;
                advancedDisplay.middleAreaLockSetting = (LockSetting)advancedDisplaySettingInterface.MiddleAreaLockSetting;

                // Three LED colours, one per recorder state named by each property, share the
                // single lock flag read below.
                advancedDisplay.LedColorOverwriteRec = (LedColor)advancedDisplaySettingInterface.LEDColorAtRec;
                advancedDisplay.LedColorInsertRec = (LedColor)advancedDisplaySettingInterface.LEDColorAtInsert;
                advancedDisplay.LedColorPlay = (LedColor)advancedDisplaySettingInterface.LEDColorAtPlay;
                advancedDisplay.LedColorLockSetting = (LockSetting)advancedDisplaySettingInterface.LEDColorLockSetting;
            }
            catch (Exception)
            {
                // Any read failure is returned as LockError, and advancedDisplay keeps whatever
                // was read before it.
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="advancedDisplay">AdvancedDisplayの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAdvancedDisplaySetting(AdvancedDisplaySetting advancedDisplay)
        {
            // The one-argument overload commits with Flush().
            return SetAdvancedDisplaySetting(advancedDisplay, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="advancedDisplay">AdvancedDisplayの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetAdvancedDisplaySetting(AdvancedDisplaySetting advancedDisplay, UpdateOption option)
        {
            if (advancedDisplay == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(advancedDisplaySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // The version-specific write happens first, and the commit below follows whatever it
            // managed to write.
            bool result = SetAdvancedDisplaySettingData(advancedDisplay);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    advancedDisplaySettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; a constraint rejection in the write path still lets the
                    // flush run, and the rejection then surfaces as OlympusFlushError.
                    advancedDisplaySettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="advancedDisplay">AdvancedDisplayの設定情報</param>
        private bool SetAdvancedDisplaySettingData(AdvancedDisplaySetting advancedDisplay)
        {
            // Version defaults to 300 when it cannot be read, which sends the write to the
            // two-area path below.
            uint version = 300;

            try
            {
                version = advancedDisplaySettingInterface.Version;
            }
            catch (Exception) {}

            bool error=false;
            // Only an exact 310 selects the three-area path with upper, middle and lower. Any
            // other value, including 300 or a later number such as 311, uses the two-area path,
            // which also writes the LED colours.
            if (version == 310)
            {
                if (SetAdvancedDisplaySettingDataForDS7000(advancedDisplay) == false)
                {
                    error = true;
                }
            }
            else
            {
                if (SetAdvancedDisplaySettingDataForDS5000(advancedDisplay) == false)
                {
                    error = true;
                }
            }

            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="advancedDisplay">AdvancedDisplayの設定情報</param>
        private bool SetAdvancedDisplaySettingDataForDS7000(AdvancedDisplaySetting advancedDisplay)
        {
            //■Check Constraint
            if (advancedDisplay.upperAreaSetting != DisplayAreaSetting.BLANK)
            {
                // A non-blank upper area may not repeat the middle or lower choice. If it does,
                // false is returned before any write, so neither areas nor lock flags reach the
                // device.
                if (advancedDisplay.upperAreaSetting == advancedDisplay.middleAreaSetting ||
                    advancedDisplay.upperAreaSetting == advancedDisplay.lowerAreaSetting)
                {
                    return false;
                }
            }
            // Together with the upper check, this means no two of the three areas may hold the
            // same non-BLANK value, while BLANK may repeat freely.
            if (advancedDisplay.lowerAreaSetting != DisplayAreaSetting.BLANK)
            {
                if (advancedDisplay.lowerAreaSetting == advancedDisplay.upperAreaSetting ||
                    advancedDisplay.lowerAreaSetting == advancedDisplay.middleAreaSetting)
                {
                    return false;
                }
            }

            // The flag only covers the value and lock writes below; the clearing writes that
            // follow are not checked.
            bool error = false;
            //■Set BLANK to all area
            SetAdvancedDisplaySettingUpperData(DisplayAreaSetting.BLANK);
            // Clearing upper, middle and lower to BLANK first means no later write puts a value
            // into one area while another area still holds it.
            SetAdvancedDisplaySettingMiddleData(DisplayAreaSetting.BLANK);
            SetAdvancedDisplaySettingLowerData(DisplayAreaSetting.BLANK);

            //■Set Value
            if (SetAdvancedDisplaySettingUpperData(advancedDisplay.upperAreaSetting) == false)
            {
                error = true;
            }
            // The middle area is written between upper and lower, and each result is folded into
            // the flag.
            if (SetAdvancedDisplaySettingMiddleData(advancedDisplay.middleAreaSetting) == false)
            {
                error = true;
            }
            if (SetAdvancedDisplaySettingLowerData(advancedDisplay.lowerAreaSetting) == false)
            {
                error = true;
            }

            //■Area Lock Flag
            try
            {
                // Lock flags are written after the area values, each in its own try. Unlike the
                // two-area path, no LED colour values are written here.
                advancedDisplaySettingInterface.UpperAreaLockSetting = (byte)advancedDisplay.upperAreaLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }
            try
            {
                advancedDisplaySettingInterface.MiddleAreaLockSetting = (byte)advancedDisplay.middleAreaLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }
            try
            {
                advancedDisplaySettingInterface.LowerAreaLockSetting = (byte)advancedDisplay.lowerAreaLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。
        /// </summary>
        /// <param name="advancedDisplay">AdvancedDisplayの設定情報</param>
        private bool SetAdvancedDisplaySettingDataForDS5000(AdvancedDisplaySetting advancedDisplay)
        {
            // This path handles only upper and lower areas plus the LED colours. It orders the
            // area writes from the values the device currently holds.
            bool error = false;

            // An equal upper and lower request is rejected up front. Nothing is written to the
            // areas and the flag is set, yet the lock flags and LED colours below are still
            // written.
            if (advancedDisplay.upperAreaSetting != advancedDisplay.lowerAreaSetting)
            {
                // The order of the two area writes depends on the current device values. As long
                // as each write succeeds, the device never holds the same value in both areas
                // after any single write.
                if (advancedDisplaySettingInterface.LowerAreaSetting == (byte)advancedDisplay.upperAreaSetting)
                {
                    if (advancedDisplaySettingInterface.UpperAreaSetting == (byte)advancedDisplay.lowerAreaSetting)
                    {//size of view and whole are same
                        // Swap case, for example device upper 1 and lower 2 with a request for
                        // upper 2 and lower 1. The loop picks 0, the first of 0 to 3 that neither
                        // area uses, parks the lower area there, then writes upper 2 and lower 1.
                        for (int i = 0; i < 4; i++)
                        {
                            if ((byte)i != advancedDisplaySettingInterface.UpperAreaSetting &&
                                (byte)i != advancedDisplaySettingInterface.LowerAreaSetting)
                            {
                                SetAdvancedDisplaySettingLowerData((DisplayAreaSetting)i);
                                break;
                            }
                        }

                        if (SetAdvancedDisplaySettingUpperData(advancedDisplay.upperAreaSetting) == false)
                        {
                            error = true;
                        }
                        if (SetAdvancedDisplaySettingLowerData(advancedDisplay.lowerAreaSetting) == false)
                        {
                            error = true;
                        }
                    }
                    else
                    {
                        // The requested upper already sits in the lower area, so lower is moved to
                        // its new value first. That frees the requested value for the upper area.
                        if (SetAdvancedDisplaySettingLowerData(advancedDisplay.lowerAreaSetting) == false)
                        {
                            error = true;
                        }
                        if (SetAdvancedDisplaySettingUpperData(advancedDisplay.upperAreaSetting) == false)
                        {
                            error = true;
                        }
                    }
                }
                else if (advancedDisplaySettingInterface.UpperAreaSetting == (byte)advancedDisplay.lowerAreaSetting)
                {
                    // The requested lower already sits in the upper area, so upper is changed
                    // first and the value is free before lower takes it.
                    if (SetAdvancedDisplaySettingUpperData(advancedDisplay.upperAreaSetting) == false)
                    {
                        error = true;
                    }
                    if (SetAdvancedDisplaySettingLowerData(advancedDisplay.lowerAreaSetting) == false)
                    {
                        error = true;
                    }
                }
                else
                {
                    // Neither requested value is currently in the opposite area, so upper and then
                    // lower can be written directly.
                    if (SetAdvancedDisplaySettingUpperData(advancedDisplay.upperAreaSetting) == false)
                    {
                        error = true;
                    }
                    if (SetAdvancedDisplaySettingLowerData(advancedDisplay.lowerAreaSetting) == false)
                    {
                        error = true;
                    }
                }
            }
            else
            {
                error = true;
            }

            try
            {
                // Lock flags are written on every path through this method, including the rejected
                // equal-values case.
                advancedDisplaySettingInterface.UpperAreaLockSetting = (byte)advancedDisplay.upperAreaLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                advancedDisplaySettingInterface.LowerAreaLockSetting = (byte)advancedDisplay.lowerAreaLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // LedColor.UnSupport is written as ODIDevice.ODI_UNSUPPORT_BYTE_VALUE; every other
                // colour is written as its enum value.
                if (advancedDisplay.LedColorOverwriteRec == LedColor.UnSupport)
                {
                    advancedDisplaySettingInterface.LEDColorAtRec = ODIDevice.ODI_UNSUPPORT_BYTE_VALUE;
                }
                else
                {
                    advancedDisplaySettingInterface.LEDColorAtRec = (byte)advancedDisplay.LedColorOverwriteRec;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Same UnSupport translation for the insert-recording colour.
                if (advancedDisplay.LedColorInsertRec == LedColor.UnSupport)
                {
                    advancedDisplaySettingInterface.LEDColorAtInsert = ODIDevice.ODI_UNSUPPORT_BYTE_VALUE;
                }
                else
                {
                    advancedDisplaySettingInterface.LEDColorAtInsert = (byte)advancedDisplay.LedColorInsertRec;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Same translation for the playback colour.
                if (advancedDisplay.LedColorPlay == LedColor.UnSupport)
                {
                    advancedDisplaySettingInterface.LEDColorAtPlay = ODIDevice.ODI_UNSUPPORT_BYTE_VALUE;
                }
                else
                {
                    advancedDisplaySettingInterface.LEDColorAtPlay = (byte)advancedDisplay.LedColorPlay;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // One lock flag is written for all three colours.
                advancedDisplaySettingInterface.LEDColorLockSetting = (byte)advancedDisplay.LedColorLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。(Upper)
        /// </summary>
        /// <param name="upperAreaSetting">上エリアの表示</param>
        private bool SetAdvancedDisplaySettingUpperData(DisplayAreaSetting upperAreaSetting)
        {
            // Helper for a single area: it turns a setter exception into false so callers can fold
            // the result into their own error flag.
            try
            {
                advancedDisplaySettingInterface.UpperAreaSetting = (byte)upperAreaSetting;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。(Lower)
        /// </summary>
        /// <param name="lowerAreaSetting">下エリアの表示</param>
        private bool SetAdvancedDisplaySettingLowerData(DisplayAreaSetting lowerAreaSetting)
        {
            try
            {
                // Lower-area counterpart. It is also used for the temporary parking write in the
                // swap case, whose result is ignored.
                advancedDisplaySettingInterface.LowerAreaSetting = (byte)lowerAreaSetting;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を設定します。(Middle)
        /// </summary>
        /// <param name="middleAreaSetting">中エリアの表示</param>
        private bool SetAdvancedDisplaySettingMiddleData(DisplayAreaSetting middleAreaSetting)
        {
            try
            {
                // Middle-area counterpart, used only on the three-area path.
                advancedDisplaySettingInterface.MiddleAreaSetting = (byte)middleAreaSetting;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AdvancedDisplayの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetAdvancedDisplaySetting()
        {
            // A null interface returns SDKError.
            if (advancedDisplaySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                advancedDisplaySettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// Securityの設定情報を取得します。
        /// </summary>
        /// <param name="securityInfo">Securityの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetSecuritySetting(out SecuritySetting securityInfo)
        {
            // The reads below are not inside a try, so a read exception reaches the caller instead
            // of becoming SDKGetError.
            securityInfo = null;
            if (securitySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            securityInfo = new SecuritySetting();
            securityInfo.version = securitySettingInterface.Version;
            securityInfo.pinCodeLockSettng = (LockSetting)securitySettingInterface.PINCodeLockSetting;
            // The PIN fields are always returned as empty strings. PIN values are never read from
            // the device; changes go through SetPinCode.
            securityInfo.pinCode = "";
            securityInfo.oldPinCode = "";
            securityInfo.authenticationLockSetting = (LockSetting)securitySettingInterface.AuthenticationLockSetting;
            securityInfo.supportPINAuthentication = (OnOffSetting)securitySettingInterface.SupportPINAuthentication;
            securityInfo.pinAuthenticationTiming = (Timing)securitySettingInterface.PINAuthenticationTiming;
            securityInfo.pinAuthenticationCount = securitySettingInterface.PINAuthenticationPermissionCount;
            securityInfo.enableUINUnlock = (OnOffSetting)securitySettingInterface.EnableUINUnlock;
            securityInfo.dataLossPreventionLockSetting = (LockSetting)securitySettingInterface.DataLossPreventionLockSetting;
            // The DataLossPreventionSetting byte is returned as enableReadOnlyMode.
            securityInfo.enableReadOnlyMode = (OnOffSetting)securitySettingInterface.DataLossPreventionSetting;

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// Securityの設定情報を設定します。
        /// </summary>
        /// <param name="securityInfo">Securityの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetSecuritySetting(SecuritySetting securityInfo)
        {
            // The one-argument overload commits with Flush().
            return SetSecuritySetting(securityInfo, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// Securityの設定情報を設定します。
        /// </summary>
        /// <param name="securityInfo">Securityの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetSecuritySetting(SecuritySetting securityInfo, UpdateOption option)
        {
            if (securityInfo == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(securitySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // PIN codes in securityInfo are ignored by this write; only the flags and options are
            // written.
            bool result = SetSecuritySettingData(securityInfo);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    securitySettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event is raised for security changes.
                    securitySettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// Securityの設定情報を設定します。
        /// </summary>
        /// <param name="securityInfo">Securityの設定情報</param>
        private bool SetSecuritySettingData(SecuritySetting securityInfo)
        {
            // Lock flags, authentication options and the data-loss-prevention settings are
            // written; no PIN code is written here.
            bool error = false;

            try
            {
                securitySettingInterface.PINCodeLockSetting = (byte)securityInfo.pinCodeLockSettng;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                securitySettingInterface.AuthenticationLockSetting = (byte)securityInfo.authenticationLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                securitySettingInterface.SupportPINAuthentication = (byte)securityInfo.supportPINAuthentication;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                securitySettingInterface.PINAuthenticationTiming = (byte)securityInfo.pinAuthenticationTiming;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // The permission count is passed through as a raw number.
                securitySettingInterface.PINAuthenticationPermissionCount = securityInfo.pinAuthenticationCount;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                securitySettingInterface.EnableUINUnlock = (byte)securityInfo.enableUINUnlock;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                // Both data-loss-prevention properties are written only when the device does not
                // report the unsupported byte marker for them.
                if (securitySettingInterface.DataLossPreventionLockSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
                    securitySettingInterface.DataLossPreventionLockSetting = (byte)securityInfo.dataLossPreventionLockSetting;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                if (securitySettingInterface.DataLossPreventionSetting != ODIDevice.ODI_UNSUPPORT_BYTE_VALUE)
                {
                    securitySettingInterface.DataLossPreventionSetting = (byte)securityInfo.enableReadOnlyMode;
                }
            }
            catch (Exception)
            {
                error = true;
            }

            // Skipped unsupported properties do not count as failures.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Securityの設定情報を設定します。
        /// </summary>
        /// <param name="oldPinCode">古いPINコード</param>
        /// <param name="newPinCode">新しいPINコード</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetPinCode(string oldPinCode, string newPinCode)
        {
            // Only the interface is checked; the PIN strings are handed to ChangePINCode as given.
            if (securitySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // ChangePINCode and Flush run as one step. Flush is reached only if ChangePINCode
                // did not throw, and a failure in either is reported as LockError. No UpdateOption
                // applies, so the change is always flushed.
                securitySettingInterface.ChangePINCode(oldPinCode, newPinCode);
                securitySettingInterface.Flush();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// Securityの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetSecuritySetting()
        {
            // A null interface returns SDKError.
            if (securitySettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                securitySettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// Dictationの設定情報を取得します。
        /// </summary>
        /// <param name="dictationInfo">Dictationの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetDictationSetting(out DictationSetting dictationInfo)
        {
            // As with Security, the reads are not guarded, so a failing property reaches the
            // caller.
            dictationInfo = null;
            if (dictationSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            dictationInfo = new DictationSetting();
            dictationInfo.version = dictationSettingInterface.Version;
            // DSS mode, recording mode and download setting are each read with their lock flag and
            // cast to their enums.
            dictationInfo.dssModeSetting = (DSSMode)dictationSettingInterface.DSSModeSetting;
            dictationInfo.dssModeLockSetting = (LockSetting)dictationSettingInterface.DSSModeLockSetting;
            dictationInfo.recordingModeSetting = (RecFunction)dictationSettingInterface.RecordingModeSetting;
            dictationInfo.recordingModeLockSetting = (LockSetting)dictationSettingInterface.RecordingModeLockSetting;
            dictationInfo.downloadFileSetting = (DownloadSetting)dictationSettingInterface.DownloadFileSetting;
            dictationInfo.downloadFileLockSetting = (LockSetting)dictationSettingInterface.DownloadFileLockSetting;

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// Dictationの設定情報を設定します。
        /// </summary>
        /// <param name="dictationInfo">Dictationの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetDictationSetting(DictationSetting dictationInfo)
        {
            // The one-argument overload commits with Flush().
            return SetDictationSetting(dictationInfo, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// Dictationの設定情報を設定します。
        /// </summary>
        /// <param name="dictationInfo">Dictationの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetDictationSetting(DictationSetting dictationInfo, UpdateOption option)
        {
            if (dictationInfo == null)
            {
                return ResultCode.ArgumentNull;
            }

            if (dictationSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // All six dictation fields are written before either commit.
            bool result = SetDictationSettingData(dictationInfo);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    dictationSettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event follows.
                    dictationSettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// Dictationの設定情報を設定します。
        /// </summary>
        /// <param name="dictationInfo">Dictationの設定情報</param>
        private bool SetDictationSettingData(DictationSetting dictationInfo)
        {
            // Six independent guarded writes, each a setting or its lock flag.
            bool error = false;

            try
            {
                dictationSettingInterface.DSSModeSetting = (byte)dictationInfo.dssModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                dictationSettingInterface.DSSModeLockSetting = (byte)dictationInfo.dssModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                dictationSettingInterface.RecordingModeSetting = (byte)dictationInfo.recordingModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                dictationSettingInterface.RecordingModeLockSetting = (byte)dictationInfo.recordingModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                dictationSettingInterface.DownloadFileSetting = (byte)dictationInfo.downloadFileSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                dictationSettingInterface.DownloadFileLockSetting = (byte)dictationInfo.downloadFileLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // True only when all six writes succeeded.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Dictationの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetDictationSetting()
        {
            // A null interface returns SDKError.
            if (dictationSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                dictationSettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// Worktypeの設定情報を取得します。
        /// </summary>
        /// <param name="workTypeInfo">Worktypeの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetWorkTypeList(out WorkTypeList workTypeInfo)
        {
            // workTypeInfo stays null only on the SDKError path; after that it is always returned,
            // even when reads fail.
            workTypeInfo = null;
            if (worktypeListInterface == null)
            {
                return ResultCode.SDKError;
            }

            // Errors in the three list reads below are collected rather than returned. Every array
            // is still filled, possibly shorter than workTypeListEntry, and SDKGetError is
            // reported at the end.
            bool error = false;

            workTypeInfo = new WorkTypeList();
            workTypeInfo.version = worktypeListInterface.Version;
            workTypeInfo.promptSetting = (OnOffSetting)worktypeListInterface.Prompt;
            workTypeInfo.promptLockSetting = (LockSetting)worktypeListInterface.PromptLock;
            workTypeInfo.maxWorkTypeList = worktypeListInterface.NumOfMaxWorktypeList;
            // workTypeListEntry, the count of used entries, drives every loop below;
            // maxWorkTypeList is only copied for callers.
            workTypeInfo.workTypeListEntry = worktypeListInterface.NumOfWorktypeListEntry;
            workTypeInfo.activeWorkTypeList = worktypeListInterface.ActiveWorktypeList;
            workTypeInfo.workTypeLockSetting = (LockSetting)worktypeListInterface.WorktypeLockSetting;

            //仕事区分リスト取得
            List<string> workTypeNameList = new List<string>();
            string name;
            try
            {
                // Names are read by index through the indexer. A null name becomes an empty
                // string, and trailing white space is trimmed.
                for (ushort i = 0; i < workTypeInfo.workTypeListEntry; i++)
                {
                    name = worktypeListInterface[i];
                    if (name == null)
                    {
                        name = "";
                    }
                    name = name.TrimEnd(null);
                    workTypeNameList.Add(name);
                }
            }
            catch (Exception)
            {
                // On an exception the names read so far are kept, so for example a failure at
                // index 3 leaves a three-element workTypeNameList.
                error = true;
            }
            workTypeInfo.workTypeNameList = workTypeNameList.ToArray();

            //バーコード操作リスト取得
            List<BarcodeOption> barcodeOptionList = new List<BarcodeOption>();
            BarcodeOption barcodeOption;
            try
            {
                for (ushort i = 0; i < workTypeInfo.workTypeListEntry; i++)
                {
                    // Barcode options use the same entry count, so the name and option arrays line
                    // up index for index unless one loop stops early.
                    barcodeOption = (BarcodeOption)worktypeListInterface.get_BarcodeOption(i);
                    barcodeOptionList.Add(barcodeOption);
                }
            }
            catch (Exception)
            {
                error = true;
            }
            workTypeInfo.barcodeOptionList = barcodeOptionList.ToArray();

            //オプションアイテム取得
            List<OptionItemData> optionItemDataList;
            // GetOptionItemData always hands back a list, even on failure, so ToArray below always
            // has a list to work on.
            bool ret = GetOptionItemData(out optionItemDataList, workTypeInfo.workTypeListEntry);
            if (ret == false)
            {
                error = true;
            }
            workTypeInfo.optionItemDataList = optionItemDataList.ToArray();

            if (error)
            {
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// WorkTypeListのオプションアイテムを取得します
        /// </summary>
        /// <param name="optionItemDataList">取得結果のオプションアイテムの配列</param>
        /// <param name="workTypeListEntry">仕事区分リストの数</param>
        /// <returns>処理結果</returns>
        private bool GetOptionItemData(out List<OptionItemData> optionItemDataList, ushort workTypeListEntry)
        {
            // The list is created before any check, so callers always receive a non-null list,
            // which is empty when the interface is null.
            optionItemDataList = new List<OptionItemData>();

            if (worktypeListInterface == null)
            {
                return false;
            }

            bool error = false;
            try
            {
                OptionItemData item;
                // One OptionItemData is built per entry, each holding
                // WORKTYPE_LIST_OPTIONITEM_COUNT (10) slots addressed by entry i and slot j.
                for (ushort i = 0; i < workTypeListEntry; i++)
                {
                    // A fresh item is filled slot by slot for entry i.
                    item = new OptionItemData();
                    ushort j;
                    for (j = 0; j < WORKTYPE_LIST_OPTIONITEM_COUNT; j++)
                    {
                        item.labelList[j] = worktypeListInterface.get_OptionItemLabelName(i, j);
                        if (item.labelList[j] == null)
                        {
                            item.labelList[j] = "";
                        }
                        // Label and default texts get the same null-to-empty and TrimEnd handling
                        // as the work type names.
                        item.labelList[j] = item.labelList[j].TrimEnd(null);

                        item.inputList[j] = (OnOffSetting)worktypeListInterface.get_OptionItemInput(i, j);
                        item.inputButtonDefaultList[j] = (InputButtonDefault)worktypeListInterface.get_OptionItemInputButtonDefault(i, j);

                        // Barcode start and stop digits are copied as raw numbers.
                        item.barcordStartDigitsList[j] = worktypeListInterface.get_OptionItemBarcordeStartDigits(i, j);
                        item.barcordStopDigitsList[j] = worktypeListInterface.get_OptionItemBarcordeStopDigits(i, j);

                        item.defaultList[j] = worktypeListInterface.get_OptionItemDefault(i, j);
                        if (item.defaultList[j] == null)
                        {
                            item.defaultList[j] = "";
                        }
                        item.defaultList[j] = item.defaultList[j].TrimEnd(null);
                    }

                    // An item is added only after all ten slots were read, so a failure mid-item
                    // drops that item and every later one.
                    optionItemDataList.Add(item);
                }
            }
            catch (Exception)
            {
                // One try surrounds both loops, so the first exception ends the whole read and the
                // method returns false.
                error = true;
            }

            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Worktypeの設定情報を設定します。
        /// </summary>
        /// <param name="workTypeInfo">Worktypeの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetWorkTypeList(WorkTypeList workTypeInfo)
        {
            // The one-argument overload commits with Flush().
            return SetWorkTypeList(workTypeInfo, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// Worktypeの設定情報を設定します。
        /// </summary>
        /// <param name="workTypeInfo">Worktypeの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetWorkTypeList(WorkTypeList workTypeInfo, UpdateOption option)
        {
            if (workTypeInfo == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(worktypeListInterface == null)
            {
                return ResultCode.SDKError;
            }

            // The list data is written before the commit for either option.
            bool result = SetWorkTypeListData(workTypeInfo);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    worktypeListInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event is raised for work type changes.
                    worktypeListInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// WorkTypeListのオプションアイテムに情報を反映させます
        /// </summary>
        /// <param name="workTypeInfo">仕事区分情報</param>
        /// <param name="maxWorkTypeList">最大の仕事区分数</param>
        /// <returns>処理結果</returns>
        private bool SetOptionItemData(WorkTypeList workTypeInfo, ushort maxWorkTypeList)
        {
            // Writes option items for every position up to maxWorkTypeList, not only for the
            // entries the caller supplied.
            if (workTypeInfo == null)
            {
                return false;
            }

            if (worktypeListInterface == null)
            {
                return false;
            }

            // A null option list means there is nothing to write, which counts as success.
            if (workTypeInfo.optionItemDataList == null)
            {
                return true;
            }

            bool error = false;

            // Supplying more items than maxWorkTypeList is flagged, but the loop still writes the
            // first maxWorkTypeList of them and ignores the rest.
            if (workTypeInfo.optionItemDataList.Length > maxWorkTypeList)
            {
                error = true;
            }

            for (ushort i = 0; i < maxWorkTypeList; i++)
            {
                OptionItemData item = null;
                ushort j;
                // Positions beyond the supplied list get a blank item, so those device slots are
                // overwritten with defaults. With 3 supplied items and maxWorkTypeList 5, for
                // example, positions 3 and 4 receive blank items.
                if (i < workTypeInfo.optionItemDataList.Length)
                {
                    item = workTypeInfo.optionItemDataList[i];
                }
                else
                {
                    // Blank defaults for each of the ten slots: empty label and default text,
                    // input On, InputButtonDefault.Default, barcode start 1 and stop 2.
                    item = new OptionItemData();
                    for (j = 0; j < WORKTYPE_LIST_OPTIONITEM_COUNT; j++)
                    {
                        item.labelList[j] = "";
                        item.defaultList[j] = "";
                        item.inputList[j] = OnOffSetting.On;
                        item.inputButtonDefaultList[j] = InputButtonDefault.Default;
                        item.barcordStartDigitsList[j] = 1;
                        item.barcordStopDigitsList[j] = 2;
                    }
                }

                // A null element in the caller's array skips that position without flagging an
                // error.
                if (item != null)
                {
                    // Arrays longer than ten slots are flagged, but only their first ten elements
                    // are written below.
                    if (item.labelList.Length > WORKTYPE_LIST_OPTIONITEM_COUNT || //エラー処理に入るよう状態変更
                        item.inputList.Length > WORKTYPE_LIST_OPTIONITEM_COUNT ||
                        item.inputButtonDefaultList.Length > WORKTYPE_LIST_OPTIONITEM_COUNT ||
                        item.barcordStartDigitsList.Length > WORKTYPE_LIST_OPTIONITEM_COUNT ||
                        item.barcordStopDigitsList.Length > WORKTYPE_LIST_OPTIONITEM_COUNT ||
                        item.defaultList.Length > WORKTYPE_LIST_OPTIONITEM_COUNT)
                    {
                        error = true;
                    }

                    try
                    {
                        // For each slot, the label, input flag, button default and barcode digits
                        // are written before the default text.
                        for (j = 0; j < WORKTYPE_LIST_OPTIONITEM_COUNT; j++)
                        {
                            worktypeListInterface.set_OptionItemLabelName(i, j, item.labelList[j]);
                            worktypeListInterface.set_OptionItemInput(i, j, (byte)item.inputList[j]);
                            worktypeListInterface.set_OptionItemInputButtonDefault(i, j, (byte)item.inputButtonDefaultList[j]);
                            worktypeListInterface.set_OptionItemBarcordeStartDigits(i, j, item.barcordStartDigitsList[j]);
                            worktypeListInterface.set_OptionItemBarcordeStopDigits(i, j, item.barcordStopDigitsList[j]);

                            // The default text is checked only when the slot's button default is
                            // InputButtonDefault.Default. Null text, or text longer than
                            // WORKTYPE_LIST_OPTIONITEM_DEFAULT_MAX_LEN (20) bytes in
                            // Encoding.Default, is flagged and not written, so a 21-byte text is
                            // skipped.
                            if (item.inputButtonDefaultList[j].Equals(InputButtonDefault.Default))
                            {
                                if (item.defaultList[j] == null)
                                {
                                    error = true;
                                }
                                else
                                {
                                    byte[] asByte = Encoding.Default.GetBytes(item.defaultList[j]);
                                    if (asByte.Length > WORKTYPE_LIST_OPTIONITEM_DEFAULT_MAX_LEN)
                                    {
                                        error = true;
                                    }
                                    else
                                    {
                                        worktypeListInterface.set_OptionItemDefault(i, j, item.defaultList[j]);
                                    }
                                }
                            }
                            else
                            {
                                // With any other button default the text is written without a
                                // check, null included.
                                worktypeListInterface.set_OptionItemDefault(i, j, item.defaultList[j]);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // An exception stops the remaining slots of this item only; the outer loop
                        // continues with the next position.
                        error = true;
                    }
                }
            }

            // The flag is returned as is: true means at least one problem was found, and false
            // means every check and write passed.
            return error;
        }

        /// <summary>
        /// Worktypeの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetWorkTypeList()
        {
            // A null interface returns SDKError.
            if (worktypeListInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError; no event follows a work type reset.
                worktypeListInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// AuthorProfileの設定情報を取得します。
        /// </summary>
        /// <param name="authorProfileInfo">AuthorProfileの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetAuthorProfileList(out AuthorProfileList authorProfileInfo)
        {
            // authorProfileInfo stays null only on the SDKError path; afterwards it is returned
            // even when list reads fail.
            authorProfileInfo = null;
            if (authorProfileListInterface == null)
            {
                return ResultCode.SDKError;
            }

            bool error = false;

            authorProfileInfo = new AuthorProfileList();
            authorProfileInfo.version = authorProfileListInterface.Version;
            authorProfileInfo.promptSetting = (OnOffSetting)authorProfileListInterface.PromptSetting;
            authorProfileInfo.promptLockSetting = (LockSetting)authorProfileListInterface.PromptLockSetting;
            authorProfileInfo.numOfMaxAuthorProfileList = authorProfileListInterface.NumOfMaxAuthorProfileList;
            // numOfAuthorProfileList, the used-entry count, bounds both loops below, so IDs and
            // priority levels line up by index.
            authorProfileInfo.numOfAuthorProfileList = authorProfileListInterface.NumOfAuthorProfileListEntry;
            authorProfileInfo.activeAuthorProfileList = authorProfileListInterface.ActiveAuthorProfileListEntry;
            authorProfileInfo.authorProfileLockSetting = (LockSetting)authorProfileListInterface.AuthorProfileLockSetting;

            List<string> authorIDList = new List<string>();
            string authorID;
            try
            {
                for (ushort i = 0; i < authorProfileInfo.numOfAuthorProfileList; i++)
                {
                    // IDs are read by index through the indexer. Null becomes an empty string, and
                    // trailing white space is trimmed.
                    authorID = authorProfileListInterface[i];
                    if (authorID == null)
                    {
                        authorID = "";
                    }
                    authorID = authorID.TrimEnd(null);
                    authorIDList.Add(authorID);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            authorProfileInfo.authorIDList = authorIDList.ToArray();

            List<byte> priorityLevelList = new List<byte>();
            try
            {
                for (ushort i = 0; i < authorProfileInfo.numOfAuthorProfileList; i++)
                {
                    // Priority levels are read per entry as raw bytes; they are not compared with
                    // PRIORITY_LEVEL_MIN or PRIORITY_LEVEL_MAX here.
                    byte priorityLevel = authorProfileListInterface.get_PriorityLevel(i);
                    priorityLevelList.Add(priorityLevel);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            authorProfileInfo.priorityLevelList = priorityLevelList.ToArray();

            // A failure in either loop yields SDKGetError, with both arrays still assigned.
            if (error)
            {
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// AuthorProfileの設定情報を設定します。
        /// </summary>
        /// <param name="authorProfileInfo">AuthorProfileの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAuthorProfileList(AuthorProfileList authorProfileInfo)
        {
            // The one-argument overload commits with Flush() and so also raises the author event.
            return SetAuthorProfileList(authorProfileInfo, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// AuthorProfileの設定情報を設定します。
        /// </summary>
        /// <param name="authorProfileInfo">AuthorProfileの設定情報</param>
        /// <param name="option">設定の反映方法</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetAuthorProfileList(AuthorProfileList authorProfileInfo, UpdateOption option)
        {
            if (authorProfileInfo == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(authorProfileListInterface == null)
            {
                return ResultCode.SDKError;
            }

            // Profiles are written before either commit.
            bool result = SetAuthorProfileListData(authorProfileInfo);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError and no event is
                    // raised on this path.
                    authorProfileListInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; a failure returns SDKFlushError before any event.
                    authorProfileListInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                // After a flushed author list change, author listeners are notified with an empty
                // string, even when some field writes failed.
                if (AuthorIDChangeNotify != null)
                {
                    AuthorIDChangeEventArgs authorIDChangeEventArgs = new AuthorIDChangeEventArgs(string.Empty);

                    AuthorIDChangeNotify(this, authorIDChangeEventArgs);
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// AuthorProfileの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetAuthorProfileList()
        {
            // A null interface returns SDKError.
            if (authorProfileListInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError and skips the event.
                authorProfileListInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            // Besides the BasicGeneral reset, this is the only reset that raises the author event.
            if (AuthorIDChangeNotify != null)
            {
                AuthorIDChangeEventArgs authorIDChangeEventArgs = new AuthorIDChangeEventArgs(string.Empty);

                AuthorIDChangeNotify(this, authorIDChangeEventArgs);
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// FolderPropertyの設定情報を取得します。
        /// </summary>
        /// <param name="folderPropertyInfo">FolderPropertyの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetFolderPropertyList(out FolderPropertyList folderPropertyInfo)
        {
            // folderPropertyInfo stays null only on the SDKError path.
            folderPropertyInfo = null;

            if (folderPropertyListInterface == null)
            {
                return ResultCode.SDKError;
            }

            folderPropertyInfo = new FolderPropertyList();

            bool error = false;

            folderPropertyInfo.version = folderPropertyListInterface.Version;
            // numOfEntry bounds all eight per-folder loops below. Each loop has its own try, so a
            // failure in one list leaves the others complete.
            folderPropertyInfo.numOfEntry = folderPropertyListInterface.NumOfEntry;
            List<EnableSetting> folderPropertyList = new List<EnableSetting>();
            EnableSetting folderProperty;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    // The indexer returns the enable state of the folder at position i, cast to
                    // EnableSetting.
                    folderProperty = (EnableSetting)folderPropertyListInterface[i];
                    folderPropertyList.Add(folderProperty);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.folderPropertyList = folderPropertyList.ToArray();

            List<LockSetting> folderPropertyLockSettingList = new List<LockSetting>();
            LockSetting folderPropertyLockSetting;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    folderPropertyLockSetting = (LockSetting)folderPropertyListInterface.get_FolderPropertyLockSetting(i);
                    folderPropertyLockSettingList.Add(folderPropertyLockSetting);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.folderPropertyLockSettingList = folderPropertyLockSettingList.ToArray();

            List<string> folderNameList = new List<string>();
            string folderName;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    // Folder names get the same null-to-empty and TrimEnd handling as other text.
                    folderName = folderPropertyListInterface.get_FolderName(i);
                    if (folderName == null)
                    {
                        folderName = "";
                    }
                    folderName = folderName.TrimEnd(null);
                    folderNameList.Add(folderName);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.folderNameList = folderNameList.ToArray();

            List<int> assignedWorkTypeList = new List<int>();
            byte assignedWorkType;
            int assignedWorkTypeInt = 0;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    assignedWorkType = folderPropertyListInterface.get_AssignedWorkType(i);
                    // The device stores work types one higher than the index callers use, so 1 is
                    // subtracted. Byte 1 becomes 0, and byte 0 becomes -1, which the int list can
                    // hold.
                    assignedWorkTypeInt = assignedWorkType - 1;
                    assignedWorkTypeList.Add(assignedWorkTypeInt);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.assignedWorkTypeList = assignedWorkTypeList.ToArray();

            List<LockSetting> deleteLockFlgList = new List<LockSetting>();
            LockSetting deleteLockFlg;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    deleteLockFlg = (LockSetting)folderPropertyListInterface.get_DeleteLockFlg(i);
                    deleteLockFlgList.Add(deleteLockFlg);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.deleteLockFlgList = deleteLockFlgList.ToArray();

            List<OnOffSetting> encryptionflgList = new List<OnOffSetting>();
            OnOffSetting encryptionflg;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    encryptionflg = (OnOffSetting)folderPropertyListInterface.get_EncryptionFlg(i);
                    encryptionflgList.Add(encryptionflg);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.encryptionflgList = encryptionflgList.ToArray();

            // Encryption passwords are never read back; this list is always null in the result.
            folderPropertyInfo.encryptionPasswardList = null;

            List<EncryptionFormat> encryptionFormatList = new List<EncryptionFormat>();
            EncryptionFormat encryptionFormat;

            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    encryptionFormat = (EncryptionFormat)folderPropertyListInterface.get_EncryptionFormat(i);
                    encryptionFormatList.Add(encryptionFormat);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.encryptionFormatList = encryptionFormatList.ToArray();

            List<VoiceRecognitionSetting> voiceRecognitionPropertyList = new List<VoiceRecognitionSetting>();
            VoiceRecognitionSetting voiceRecognitionProperty;
            try
            {
                for (ushort i = 0; i < folderPropertyInfo.numOfEntry; i++)
                {
                    // The voice recognition value per folder is cast to VoiceRecognitionSetting.
                    voiceRecognitionProperty = (VoiceRecognitionSetting)folderPropertyListInterface.get_AutoVoiceRecognition(i);
                    voiceRecognitionPropertyList.Add(voiceRecognitionProperty);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            folderPropertyInfo.voiceRecognitionPropertyList = voiceRecognitionPropertyList.ToArray();

            // Any loop failure yields SDKGetError, with all eight arrays still assigned.
            if (error)
            {
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// FolderPropertyの設定情報を設定します。
        /// </summary>
        /// <param name="folderPropertyInfo">FolderPropertyの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetFolderPropertyList(FolderPropertyList folderPropertyInfo)
        {
            // The one-argument overload commits with Flush().
            return SetFolderPropertyList(folderPropertyInfo, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// FolderPropertyの設定情報を設定します。
        /// </summary>
        /// <param name="folderPropertyInfo">FolderPropertyの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetFolderPropertyList(FolderPropertyList folderPropertyInfo, UpdateOption option)
        {
            if (folderPropertyInfo == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(folderPropertyListInterface == null)
            {
                return ResultCode.SDKError;
            }

            // Folder data is written before either commit.
            bool result = SetFolderPropertyListData(folderPropertyInfo);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    folderPropertyListInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event is raised for folder changes.
                    folderPropertyListInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// FolderPropertyの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetFolderPropertyList()
        {
            // A null interface returns SDKError.
            if (folderPropertyListInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                folderPropertyListInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// FunctionButtonの設定情報を取得します。
        /// </summary>
        /// <param name="functionButton">FunctionButtonの設定情報</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode GetFunctionButtonSetting(out FunctionButtonSetting functionButton)
        {
            // functionButton stays null only on the SDKError path.
            functionButton = null;
            if (functionButtonSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            functionButton = new FunctionButtonSetting();
            
            bool error = false;

            // These scalar reads are not inside a try, so an exception here reaches the caller;
            // only the list loops below are guarded.
            functionButton.version = functionButtonSettingInterface.Version;
            functionButton.slideButtonTypeSetting = (SliderType)functionButtonSettingInterface.SlideButtonTypeSetting;
            functionButton.slideButtonTypeLockSetting = (LockSetting)functionButtonSettingInterface.SlideButtonTypeLockSetting;
            // numOfFunctionButton bounds the button ID list and the four per-mode function lists,
            // which therefore line up by button index.
            functionButton.numOfFunctionButton = functionButtonSettingInterface.NumOfFunctionButton;
            functionButton.functionButtonListLockSetting = (LockSetting)functionButtonSettingInterface.FunctionButtonListLockSetting;
            functionButton.recButtonModeSetting = (RecButtonMode)functionButtonSettingInterface.RecButtonModeSetting;
            functionButton.recButtonModeLockSetting = (LockSetting)functionButtonSettingInterface.RecButtonModeLockSetting;

            List<ButtonID> buttonIDList = new List<ButtonID>();
            ButtonID buttonID;
            try
            {
                for (ushort i = 0; i < functionButton.numOfFunctionButton; i++)
                {
                    // The indexer yields the ButtonID of the button at position i.
                    buttonID = (ButtonID)functionButtonSettingInterface[i];
                    buttonIDList.Add(buttonID);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            functionButton.buttonIDList = buttonIDList.ToArray();

            List<FunctionID> functionAtNewModeList = new List<FunctionID>();
            FunctionID functionAtNewMode;
            try
            {
                for (ushort i = 0; i < functionButton.numOfFunctionButton; i++)
                {
                    functionAtNewMode = (FunctionID)functionButtonSettingInterface.get_FunctionAtNewMode(i);
                    functionAtNewModeList.Add(functionAtNewMode);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            functionButton.functionAtNewModeList = functionAtNewModeList.ToArray();

            List<FunctionID> functionAtStopModeList = new List<FunctionID>();
            FunctionID functionAtStopMode;
            try
            {
                for (ushort i = 0; i < functionButton.numOfFunctionButton; i++)
                {
                    functionAtStopMode = (FunctionID)functionButtonSettingInterface.get_FunctionAtStopMode(i);
                    functionAtStopModeList.Add(functionAtStopMode);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            functionButton.functionAtStopModeList = functionAtStopModeList.ToArray();

            List<FunctionID> functionAtRecModeList = new List<FunctionID>();
            FunctionID functionAtRecMode;
            try
            {
                for (ushort i = 0; i < functionButton.numOfFunctionButton; i++)
                {
                    functionAtRecMode = (FunctionID)functionButtonSettingInterface.get_FunctionAtRecMode(i);
                    functionAtRecModeList.Add(functionAtRecMode);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            functionButton.functionAtRecModeList = functionAtRecModeList.ToArray();

            List<FunctionID> functionAtPlayModeList = new List<FunctionID>();
            try
            {
                for (ushort i = 0; i < functionButton.numOfFunctionButton; i++)
                {
                    FunctionID functionAtPlayMode = (FunctionID)functionButtonSettingInterface.get_FunctionAtPlayMode(i);
                    functionAtPlayModeList.Add(functionAtPlayMode);
                }
            }
            catch (Exception)
            {
                error = true;
            }

            functionButton.functionAtPlayModeList = functionAtPlayModeList.ToArray();

            // A failure in any of the five loops yields SDKGetError, with every array still
            // assigned.
            if (error)
            {
                return ResultCode.SDKGetError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// 録音/停止 ボタンモードを取得します
        /// </summary>
        /// <returns>録音/停止ボタンモード</returns>
        public RecButtonMode GetRecButtonMode()
        {
            // Returns RecButtonMode.UnSupport when the interface is null or the read throws,
            // rather than a ResultCode.
            RecButtonMode mode = RecButtonMode.UnSupport;

            if (functionButtonSettingInterface == null)
            {
                return mode;
            }

            try
            {
                mode = (RecButtonMode)functionButtonSettingInterface.RecButtonModeSetting;
            }
            catch (Exception) { }

            return mode;
        }

        /// <summary>
        /// FunctionButtonの設定情報を設定します。
        /// </summary>
        /// <param name="functionButton">FunctionButtonの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetFunctionButtonSetting(FunctionButtonSetting functionButton)
        {
            // The one-argument overload commits with Flush().
            return SetFunctionButtonSetting(functionButton, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// FunctionButtonの設定情報を設定します。
        /// </summary>
        /// <param name="functionButton">FunctionButtonの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetFunctionButtonSetting(FunctionButtonSetting functionButton, UpdateOption option)
        {
            if (functionButton == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(functionButtonSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // Button data is written before either commit.
            bool result = SetFunctionButtonSettingData(functionButton);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    functionButtonSettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event follows.
                    functionButtonSettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }
                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// ファンクション機能番号がファンクション機能IDリストの中にあるかをチェックします
        /// </summary>
        /// <param name="id">ファンクション機能番号</param>
        /// <param name="idList">ファンクション機能IDリスト</param>
        /// <returns>処理結果</returns>
        public bool IsFunctionForList(FunctionID id, FunctionID[] idList)
        {
            // A null list contains nothing, so any ID is reported as absent.
            if (idList == null)
            {
                return false;
            }

            bool ret = false;
            // Linear scan that stops at the first match; duplicates in the list make no
            // difference.
            for (uint i = 0; i < idList.Length; i++)
            {
                if (id == idList[i])
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// New モードで使用可能なファンクション機能IDリストを取得します
        /// </summary>
        /// <param name="functionIDList">ファンクション機能IDリスト</param>
        /// <param name="version">SDKのバージョン</param>
        public void GetEnableFunctionIDListAtNewMode(out FunctionID[] functionIDList, uint version)
        {
            // Builds the New-mode list from scratch on each call: eight IDs always, plus three
            // more from version 302. Version 301 gives 8 entries and 302 gives 11.
            List<FunctionID> list = new List<FunctionID>();

            list.Add(FunctionID.FolderButton);
            list.Add(FunctionID.PriorityMode);
            list.Add(FunctionID.Information);
            list.Add(FunctionID.RecordingMode);
            list.Add(FunctionID.MicSenceMode);
            list.Add(FunctionID.VCVAMode);
            list.Add(FunctionID.Disable);
            list.Add(FunctionID.Menu);

            if (version >= 302)
            {
                list.Add(FunctionID.FolderCopy);
                list.Add(FunctionID.AllCopy);
                list.Add(FunctionID.Wifi);
            }

            functionIDList = list.ToArray();
        }

        /// <summary>
        /// Index 処理中/STOP モードで使用可能なファンクション機能IDリストを取得します
        /// </summary>
        /// <param name="functionIDList">ファンクション機能IDリスト</param>
        /// <param name="version">SDKのバージョン</param>
        public void GetEnableFunctionIDListAtStopMode(out FunctionID[] functionIDList, uint version)
        {
            // Eleven base IDs; version 302 or higher adds five, and 303 or higher also adds
            // VoiceRecognition, giving 11, 16 or 17 entries.
            List<FunctionID> list = new List<FunctionID>();

            list.Add(FunctionID.FolderButton);
            list.Add(FunctionID.PriorityMode);
            list.Add(FunctionID.Information);
            list.Add(FunctionID.PendingButton);
            list.Add(FunctionID.FileLock);
            list.Add(FunctionID.InsertRecMode);
            list.Add(FunctionID.MicSenceMode);
            list.Add(FunctionID.VCVAMode);
            list.Add(FunctionID.NewButton);
            list.Add(FunctionID.Disable);
            list.Add(FunctionID.Menu);

            if (version >= 302)
            {
                list.Add(FunctionID.FileCopy);
                list.Add(FunctionID.FolderCopy);
                list.Add(FunctionID.AllCopy);
                list.Add(FunctionID.Wifi);
                list.Add(FunctionID.IndexButton);
            }

            if (version >= 303)
            {
                list.Add(FunctionID.VoiceRecognition);
            }
                        
            functionIDList = list.ToArray();
        }

        /// <summary>
        /// 録音中モードで使用可能なファンクション機能IDリストを取得します
        /// </summary>
        /// <param name="functionIDList">ファンクション機能IDリスト</param>
        public void GetEnableFunctionIDListAtRecMode(out FunctionID[] functionIDList)
        {
            // The recording-mode list depends on no version and always holds the same four IDs.
            List<FunctionID> list = new List<FunctionID>();

            list.Add(FunctionID.VerbalButton);
            list.Add(FunctionID.IndexButton);
            list.Add(FunctionID.DisplayButton);
            list.Add(FunctionID.Disable);

            functionIDList = list.ToArray();
        }

        /// <summary>
        /// 再生中モードで使用可能なファンクション機能IDリストを取得します
        /// </summary>
        /// <param name="functionIDList">ファンクション機能IDリスト</param>
        /// <param name="version">SDKのバージョン</param>
        public void GetEnableFunctionIDListAtPlayMode(out FunctionID[] functionIDList, uint version)
        {
            // Seven base IDs, with VoiceRecognition added from version 303, so the list has 7 or 8
            // entries.
            List<FunctionID> list = new List<FunctionID>();

            list.Add(FunctionID.InsertRecMode);
            list.Add(FunctionID.SpeedButton);
            list.Add(FunctionID.IndexButton);
            list.Add(FunctionID.PendingButton);
            list.Add(FunctionID.PriorityMode);
            list.Add(FunctionID.FileLock);
            list.Add(FunctionID.Disable);

            if (version >= 303)
            {
                list.Add(FunctionID.VoiceRecognition);
            }

            functionIDList = list.ToArray();
        }

        /// <summary>
        /// FunctionButtonの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetFunctionButtonSetting()
        {
            // A null interface returns SDKError.
            if (functionButtonSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                functionButtonSettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// FootPedalの設定情報を取得します。
        /// </summary>
        /// <param name="footPedalInfo">FootPedalの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode GetFootPedalSetting(out FootPedalSetting footPedalInfo)
        {
            // footPedalInfo stays null only on the SDKError path.
            footPedalInfo = null;

            if (footPedalSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // Reads are guarded here, but a failure is returned as LockError, with footPedalInfo
            // already created and partly filled.
            try
            {
                footPedalInfo = new FootPedalSetting();
                footPedalInfo.version = footPedalSettingInterface.Version;
                // The pedal mode byte is cast to FunctionID, the same enum used for the four pedal
                // function slots.
                footPedalInfo.footPedalModeSetting = (FunctionID)footPedalSettingInterface.FootPedalModeSetting;
                footPedalInfo.footPedalModeLockSetting = (LockSetting)footPedalSettingInterface.FootPedalModeLockSetting;
                footPedalInfo.operationType = (FootSwitchOperationType)footPedalSettingInterface.OperationTypeSetting;
                footPedalInfo.functionAtFF = (FunctionID)footPedalSettingInterface.FunctionAtFF;
                footPedalInfo.functionAtListen = (FunctionID)footPedalSettingInterface.FunctionAtLISTEN;
                footPedalInfo.functionAtREW = (FunctionID)footPedalSettingInterface.FunctionAtREW;
                footPedalInfo.functionAtTOP = (FunctionID)footPedalSettingInterface.FunctionAtTOP;
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// FootPedalの設定情報を設定します。
        /// </summary>
        /// <param name="footPedalInfo">FootPedalの設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetFootPedalSetting(FootPedalSetting footPedalInfo)
        {
            // The one-argument overload commits with Flush().
            return SetFootPedalSetting(footPedalInfo, UpdateOption.WithRecorderPowerReset);
        }

        /// <summary>
        /// FootPedalの設定情報を設定します。
        /// </summary>
        /// <param name="footPedalInfo">FootPedalの設定情報keyInfo</param>
        /// <param name="option">設定の反映方法を指定する</param>
        /// <returns>処理結果</returns>
        /// <remarks>DS-7330対応</remarks>
        public ResultCode SetFootPedalSetting(FootPedalSetting footPedalInfo, UpdateOption option)
        {
            if (footPedalInfo == null)
            {
                return ResultCode.ArgumentNull;
            }

            if(footPedalSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            // The pedal fields, validated against the accepted list, are written before either
            // commit.
            bool result = SetFootPedalSettingData(footPedalInfo);

            if (option == UpdateOption.WithoutRecorderPowerReset)
            {
                // MODELESSモード
                if (olympusInterface == null)
                {
                    return ResultCode.SDKError;
                }
                try
                {
                    // Modeless commit; an exception returns OlympusFlushError.
                    footPedalSettingInterface.Set();
                }
                catch (Exception)
                {
                    return ResultCode.OlympusFlushError;
                }

                return (result) ? ResultCode.Sucsess : ResultCode.OlympusFlushError;
            }
            else
            {
                // 通常動作(Default: UpdateOption.WithRecorderPowerReset)

                try
                {
                    // Default commit; no event is raised for pedal changes.
                    footPedalSettingInterface.Flush();
                }
                catch (Exception)
                {
                    return ResultCode.SDKFlushError;
                }

                if (result == false)
                {
                    //録音機への反映は成功したが、一部項目でDSSバイナリへの書き込み処理に失敗したことを通知する
                    return ResultCode.OlympusFlushError;
                }

                return ResultCode.Sucsess;
            }
        }

        /// <summary>
        /// FootPedalの設定情報を設定します。
        /// </summary>
        /// <param name="footPedalInfo">FootPedalの設定情報</param>
        private bool SetFootPedalSettingData(FootPedalSetting footPedalInfo)
        {
            bool error = false;
            // Version defaults to 300 if it cannot be read. That turns off every version-301
            // feature below: the operation type, the extended function IDs and the TOP slot.
            uint version = 300;

            try
            {
                version = footPedalSettingInterface.Version;
            }
            catch (Exception) {}

            try
            {
                // Mode and its lock flag are written for every version, without list validation.
                footPedalSettingInterface.FootPedalModeSetting = (byte)footPedalInfo.footPedalModeSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            try
            {
                footPedalSettingInterface.FootPedalModeLockSetting = (byte)footPedalInfo.footPedalModeLockSetting;
            }
            catch (Exception)
            {
                error = true;
            }

            // The operation type is written only from version 301.
            if (version >= 301)
            {
                try
                {
                    footPedalSettingInterface.OperationTypeSetting = (byte)footPedalInfo.operationType;
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            // The extended-list flag is true exactly when version is 301 or higher, and it selects
            // the larger accepted list.
            bool isDS7000Series = false;

            if (version >= 301)
            {
                isDS7000Series = true;
            }

            FunctionID[] functionList = null;
            // The accepted list is rebuilt on every call: seven IDs with version 300, eleven from
            // 301 on.
            GetEnableFunctionIDListForFootPedal(out functionList, isDS7000Series);

            // Each pedal function must appear in the accepted list. A value not in it is not
            // written and sets the flag, so FootSWInsertButton on a version 300 pedal is refused
            // while the other slots are still written.
            bool ret = IsFunctionForList(footPedalInfo.functionAtFF, functionList);
            if (ret == false)
            {
                error = true;
            }
            else
            {
                try
                {
                    footPedalSettingInterface.FunctionAtFF = (byte)footPedalInfo.functionAtFF;
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            // Same membership check and write for the listen slot.
            ret = IsFunctionForList(footPedalInfo.functionAtListen, functionList);
            if (ret == false)
            {
                error = true;
            }
            else
            {
                try
                {
                    footPedalSettingInterface.FunctionAtLISTEN = (byte)footPedalInfo.functionAtListen;
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            // Same membership check and write for the rewind slot.
            ret = IsFunctionForList(footPedalInfo.functionAtREW, functionList);
            if (ret == false)
            {
                error = true;
            }
            else
            {
                try
                {
                    footPedalSettingInterface.FunctionAtREW = (byte)footPedalInfo.functionAtREW;
                }
                catch (Exception)
                {
                    error = true;
                }
            }

            // The TOP slot is handled only from version 301; on older versions functionAtTOP is
            // neither checked nor written.
            if (version >= 301)
            {
                ret = IsFunctionForList(footPedalInfo.functionAtTOP, functionList);
                if (ret == false)
                {
                    error = true;
                }
                else
                {
                    try
                    {
                        footPedalSettingInterface.FunctionAtTOP = (byte)footPedalInfo.functionAtTOP;
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
            }

            // Skipped version-gated fields do not count as failures.
            if (error)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// FootPedalで受付可能なファンクション機能IDリストを取得します
        /// </summary>
        /// <param name="functionIDList">ファンクション機能IDリスト</param>
        /// <param name="isDS7000Series">拡張機能のPedal設定を含めるかどうか</param>
        public void GetEnableFunctionIDListForFootPedal(out FunctionID[] functionIDList, bool isDS7000Series)
        {
            // Seven base pedal functions are always accepted, and the flag adds four more.
            List<FunctionID> list = new List<FunctionID>();
            list.Add(FunctionID.FootSWRevButton);
            list.Add(FunctionID.FootSWPlayButton);
            list.Add(FunctionID.FootSWFfButton);
            list.Add(FunctionID.FootSWRecButton);
            list.Add(FunctionID.FootSWStopButton);
            list.Add(FunctionID.FootSWNewButton);
            list.Add(FunctionID.FootSWButtonDisable);

            if (isDS7000Series)
            {
                list.Add(FunctionID.FootSWInsertButton);
                list.Add(FunctionID.FootSWIndexButton);
                list.Add(FunctionID.FootSWPriorityButton);
                list.Add(FunctionID.FootSWEofBofButton);
            }
            functionIDList = list.ToArray();
        }

        /// <summary>
        /// FootPedalの設定情報を初期化します。
        /// </summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetFootPedalSetting()
        {
            // A null interface returns SDKError.
            if (footPedalSettingInterface == null)
            {
                return ResultCode.SDKError;
            }

            try
            {
                // Any exception from Reset maps to LockError.
                footPedalSettingInterface.Reset();
            }
            catch (Exception)
            {
                return ResultCode.LockError;
            }

            return ResultCode.Sucsess;
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        internal void Dispose()
        {
            // All thirteen setting interfaces are released inside one try, so an exception on one
            // skips the releases that follow and leaves those fields non-null. olympusInterface
            // and recorderInformationClass are not touched.
            try
            {
                if (basicGeneralSettingInterface != null)
                {
                    // ReleaseComObject drops the wrapper's reference. Setting the field to null
                    // then makes later calls into this group return SDKError instead of using a
                    // released wrapper.
                    Marshal.ReleaseComObject(basicGeneralSettingInterface);
                    basicGeneralSettingInterface = null;
                }

                if (basicPlaybackSettingInterface != null)
                {
                    Marshal.ReleaseComObject(basicPlaybackSettingInterface);
                    basicPlaybackSettingInterface = null;
                }

                if (basicRecordingSettingInterface != null)
                {
                    Marshal.ReleaseComObject(basicRecordingSettingInterface);
                    basicRecordingSettingInterface = null;
                }

                if (basicDisplaySettingInterface != null)
                {
                    Marshal.ReleaseComObject(basicDisplaySettingInterface);
                    basicDisplaySettingInterface = null;
                }

                if (advancedGeneralSettingInterface != null)
                {
                    Marshal.ReleaseComObject(advancedGeneralSettingInterface);
                    advancedGeneralSettingInterface = null;
                }

                if (advancedDisplaySettingInterface != null)
                {
                    Marshal.ReleaseComObject(advancedDisplaySettingInterface);
                    advancedDisplaySettingInterface = null;
                }

                if (securitySettingInterface != null)
                {
                    Marshal.ReleaseComObject(securitySettingInterface);
                    securitySettingInterface = null;
                }

                if (dictationSettingInterface != null)
                {
                    Marshal.ReleaseComObject(dictationSettingInterface);
                    dictationSettingInterface = null;
                }

                if (worktypeListInterface != null)
                {
                    Marshal.ReleaseComObject(worktypeListInterface);
                    worktypeListInterface = null;
                }

                if (authorProfileListInterface != null)
                {
                    Marshal.ReleaseComObject(authorProfileListInterface);
                    authorProfileListInterface = null;
                }

                if (folderPropertyListInterface != null)
                {
                    Marshal.ReleaseComObject(folderPropertyListInterface);
                    folderPropertyListInterface = null;
                }

                if (functionButtonSettingInterface != null)
                {
                    Marshal.ReleaseComObject(functionButtonSettingInterface);
                    functionButtonSettingInterface = null;
                }

                if (footPedalSettingInterface != null)
                {
                    Marshal.ReleaseComObject(footPedalSettingInterface);
                    footPedalSettingInterface = null;
                }
            }
            catch (Exception)
            {
                // Failures are only traced, never rethrown, so Dispose returns normally either
                // way.
                System.Diagnostics.Trace.WriteLine("ERR : Release System Info Ver3");
            }
        }
        #endregion

    }
}
