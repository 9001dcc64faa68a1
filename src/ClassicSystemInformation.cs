using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;

using weltaro;

namespace DSS.DeviceOperation
{
    /// <summary>クラシックレコーダー用システム情報</summary>
    /// <remarks>
    /// クラシックレコーダーのシステム情報を取得、設定する機能を提供します。
    /// </remarks>
    public partial class ClassicSystemInformation
    {
        /// <summary>Minozaインターフェース</summary>
        private IOLDMMinozaDeviceInfo2 minozaInterface;
        /// <summary>一般環境設定インターフェース</summary>
        private IOLDMGeneralMenuInfo3 generalMenuInfoInterface;
        /// <summary>アラーム再生情報インターフェース</summary>
        private IOLDMAlarmPlaybackInfo2 alarmPlaybackInfoInterface;
        /// <summary>ガイダンス再生情報インターフェース</summary>
        private IOLDMVoiceGuidanceInfo2 voiceGuidanceInfoInterface;
        /// <summary>再生情報インターフェース</summary>
        private IOLDMVoicePlaybackInfo2 voicePlaybackInfoInterface;
        /// <summary>録音情報インターフェース</summary>
        private IOLDMVoiceRecordInfo2 voiceRecordInfoInterface;
        /// <summary>表示機能情報インターフェース</summary>
        private IOLDMVoiceDispInfo2 voiceDispInfoInterface;
        /// <summary>タイマー録音情報インターフェース</summary>
        private IOLDMTimerRecordingInfo2 timerRecordingInfoInterface;
        /// <summary>音楽再生情報インターフェース</summary>
        private IOLDMMusicPlaybackInfo2 musicPlaybackInfoInterface;
        /// <summary>音楽表示機能情報インターフェース</summary>
        private IOLDMMusicDispPlayInfo2 musicDisplayInfoInterface;
        /// <summary>コメントテーブル情報インターフェース</summary>
        private IOLDMCommentTableInfo2 commentTableInfoInterface;
        /// <summary>フォルダテンプレートテーブル情報インターフェース</summary>
        private IOLDMFolderTableInfo2 folderTableInfoInterface;
        /// <summary>ジョブデータベース情報インターフェース</summary>
        private IOLDMJobDatabaseInfo2 jobDatabaseInfoInterface;
        /// <summary>オーサーIDテーブル情報インターフェース</summary>
        private IOLDMAuthorIDTable2 authorIDTableInterface;
        /// <summary>ワークタイプIDテーブル情報インターフェース</summary>
        private IOLDMWorktypeIDTable2 worktypeIDTableInterface;
        /// <summary>オプションアイテムIDテーブル情報インターフェース</summary>
        private IOLDMOptionItemIDTable2 optionItemIDTableInterface;
        /// <summary>レコーダー情報クラス</summary>
        private RecorderInformation recorderInformationClass;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="minozaInfo">Minozaインターフェースクラス</param>
        /// <param name="generalMenuInfo">一般環境設定インターフェースクラス</param>
        /// <param name="recorderInformation">レコーダー情報クラス</param>
        public ClassicSystemInformation( IOLDMMinozaDeviceInfo2 minozaInfo, IOLDMGeneralMenuInfo3 generalMenuInfo, RecorderInformation recorderInformation )
        {
            // Both interfaces are stored as passed. A null minozaInfo makes GetInterface return at
            // once, so every area except the general menu then reports NotConnectedToDevice, and
            // the Immediate update paths of all setters refuse to commit.
            this.minozaInterface       = minozaInfo;
            this.generalMenuInfoInterface   = generalMenuInfo;
            // Used by the display-mode queries, which return false when it is null, and by
            // SetVoicePlaybackInfoData to learn which skip settings the recorder supports.
            recorderInformationClass = recorderInformation;

            // 各種インターフェースクラスを取得
            this.GetInterface();
        }
        /// <summary>
        /// 各種インターフェースクラスを取得
        /// </summary>
        private void GetInterface()
        {
            // MINOZAインターフェースよりシステム情報操作用のインターフェースクラスを取得
            if( this.minozaInterface == null )
            {
                // Without the Minoza object nothing can be queried, so all fourteen per-area
                // fields keep their default null.
                return;
            }
            // One pointer variable is reused for every query. GetInterfaceFromSDK sets it to
            // IntPtr.Zero before doing anything else, so a failed query never leaves the previous
            // area's pointer in it.
            IntPtr ipInterface = IntPtr.Zero;
            // Each query below overwrites ret, and only the current value gates that area. One
            // failed area therefore does not stop the rest from being queried.
            Boolean ret = false;

            // IOLDMAlarmPlaybackInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMAlarmPlaybackInfo2, out ipInterface );
            // Both a true result and a non-zero pointer are needed. Otherwise this field stays
            // null, and the alarm methods report NotConnectedToDevice.
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // GetObjectForIUnknown returns a runtime callable wrapper that holds its own
                // reference on the COM object. The cast to the area's interface type happens on
                // that wrapper.
                this.alarmPlaybackInfoInterface = (IOLDMAlarmPlaybackInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                // Drops the reference that QueryODIInterface handed back through the out pointer.
                // The wrapper is then the only holder, and Dispose releases it later. Skipping
                // this call would leave one extra native reference per area.
                Marshal.Release( ipInterface );
            }

            // IOLDMVoiceGuidanceInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMVoiceGuidanceInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Same wrap-then-release sequence as above. A failure here only disconnects the
                // voice-guidance methods.
                this.voiceGuidanceInfoInterface = (IOLDMVoiceGuidanceInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMVoicePlaybackInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMVoicePlaybackInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Feeds GetVoicePlaybackInfo and the playback setter. SetVoicePlaybackInfoData
                // also needs recorderInformationClass, which does not come from this query.
                this.voicePlaybackInfoInterface = (IOLDMVoicePlaybackInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMVoiceRecordInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMVoiceRecordInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // The recording interface's Version is later compared with 210 to decide whether
                // DvmSetting is written.
                this.voiceRecordInfoInterface = (IOLDMVoiceRecordInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMVoiceDispInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMVoiceDispInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // The voice display methods and both GetEnableDisplayMode queries test this field
                // for null before anything else.
                this.voiceDispInfoInterface = (IOLDMVoiceDispInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMTimerRecordingInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMTimerRecordingInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Timer recording keeps per-slot arrays that are read through indexed get_
                // accessors on this interface.
                this.timerRecordingInfoInterface = (IOLDMTimerRecordingInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMMusicPlaybackInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMMusicPlaybackInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // The music playback getter reads equalizer and WOW values through this
                // interface's indexed accessors.
                this.musicPlaybackInfoInterface = (IOLDMMusicPlaybackInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMMusicDispPlayInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMMusicDispPlayInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Only the play display mode is handled for music, through this single interface.
                this.musicDisplayInfoInterface = (IOLDMMusicDispPlayInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMCommentTableInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMCommentTableInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // The comment table getter reads entries by ushort index from this interface.
                this.commentTableInfoInterface = (IOLDMCommentTableInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMFolderTableInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMFolderTableInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Folder template entries are read by index from this interface without a try
                // block.
                this.folderTableInfoInterface = (IOLDMFolderTableInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMJobDatabaseInfo2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMJobDatabaseInfo2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // The job database setter reads WorkTypeIDSize from this interface to size-check
                // the new WorkTypeID.
                this.jobDatabaseInfoInterface = (IOLDMJobDatabaseInfo2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMAuthorIDTable2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMAuthorIDTable2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Writes and resets of the author table raise AuthorIDChangeNotify, the only table
                // here that does so.
                this.authorIDTableInterface = (IOLDMAuthorIDTable2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMWorktypeIDTable2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMWorktypeIDTable2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Work type IDs are read by index. Their setter and reset raise no notification.
                this.worktypeIDTableInterface = (IOLDMWorktypeIDTable2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }

            // IOLDMOptionItemIDTable2
            ret = GetInterfaceFromSDK( DeviceManagerID.IID_IOLDMOptionItemIDTable2, out ipInterface );
            if( ret == true && ipInterface != IntPtr.Zero )
            {
                // Last of the fourteen queries. generalMenuInfoInterface is never queried here,
                // because the constructor receives it directly.
                this.optionItemIDTableInterface = (IOLDMOptionItemIDTable2)Marshal.GetObjectForIUnknown( ipInterface );
                Marshal.Release( ipInterface );
            }
        }
        /// <summary>
        /// コントロールクラスを取得
        /// </summary>
        /// <param name="id">取得したいクラスのGUID</param>
        /// <param name="ptr">取得結果</param>
        /// <returns>処理結果</returns>
        private bool GetInterfaceFromSDK( Guid id, out IntPtr ptr )
        {
            // The out parameter must be assigned on every path, and callers test it against
            // IntPtr.Zero. Clearing it first makes each early return yield zero.
            ptr = IntPtr.Zero;
            if( this.minozaInterface == null )
            {
                // Returns false with a zero pointer. GetInterface has already returned before this
                // point when the Minoza object is missing, so this guards other callers.
                return false;
            }
            try
            {
                // resultにはクラスのポインタが取得されています。
                this.minozaInterface.QueryODIInterface( ref id, out ptr );
                // A call that completes without throwing but leaves a zero pointer still counts as
                // failure.
                if( ptr == IntPtr.Zero )
                {
                    return false;
                }
            }
            catch( Exception )
            {
                // Any exception from the interop call, for example one raised for an interface ID
                // the device does not provide, becomes false with a zero pointer. GetInterface can
                // then carry on with the next area.
                ptr = IntPtr.Zero;
                return false;
            }

            return true;
        }

        /// <summary>動作モード変更通知デリゲート</summary>
        public delegate void DelegateChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e);
        /// <summary>動作モード変更通知</summary>
        public event DelegateChangeActiveMedia ActiveMediaChangeNotify;
        /// <summary>AuthorID変更通知デリゲート</summary>
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);
        /// <summary>AuthorID変更通知</summary>
        internal event DelegateAuthorIDChangeNotify AuthorIDChangeNotify;
        // =================================================
        // === 動作モード一般環境機能追加API  ===
        // =================================================
        
        /// <summary>動作モードの取得</summary>
        /// <param name="activeMedia">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetActiveMedia( out MediaSetting activeMedia )
        {
            // UnSupport is the value left on every failure path. SetActiveMedia relies on this and
            // treats UnSupport as "could not read".
            activeMedia = MediaSetting.UnSupport;
            if( this.generalMenuInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // バージョンチェック
            if( this.generalMenuInfoInterface.Version < 300u )
            {
                // Interfaces below version 300 have no active-media value to read. This case gets
                // the same BadTimingDueToOperationStatus code as a failed read, and activeMedia
                // stays UnSupport. Example: Version 210 returns here, while Version 300 goes on to
                // read the byte.
                return ResultCode.BadTimingDueToOperationStatus;
            }

            // 戻り値取得
            try
            {
                // The raw byte is cast to MediaSetting without a range check. A device value that
                // no enum member names still arrives as that number.
                activeMedia = ( MediaSetting )this.generalMenuInfoInterface.ActiveMediaSetting;
            }
            catch( Exception )
            {
                // A throwing property read is reported with the same code as the version case, so
                // callers cannot tell the two apart.
                return ResultCode.BadTimingDueToOperationStatus;
            }

            // Reached only with version 300 or above and a successful read.
            return ResultCode.NoError;
        }

        /// <summary>動作モードの設定</summary>
        /// <param name="activeMedia">設定する動作モードのメディア番号</param>
        /// <returns>処理結果</returns>
        public ResultCode SetActiveMedia( MediaSetting activeMedia )
        {
            if( this.generalMenuInfoInterface == null )
            {
                // A null interface is checked before the argument, so a disconnected device
                // reports NotConnectedToDevice even for an UnSupport argument.
                return ResultCode.NotConnectedToDevice;
            }
            // 動作モードおよびEnable/Disable取得
            if( activeMedia == MediaSetting.UnSupport )
            {
                // パラメータ範囲外
                return ResultCode.OutOfRangeParameters;
            }

            // バージョンチェック
            MediaSetting activeMediaSetting = MediaSetting.UnSupport;
            // The return code is ignored and only the out value matters. It stays UnSupport when
            // the interface is below version 300, when the read throws, or when the device itself
            // reports the UnSupport value. All three cases return BadTimingDueToOperationStatus
            // before anything is written.
            GetActiveMedia( out activeMediaSetting );
            if( activeMediaSetting == MediaSetting.UnSupport )
            {
                // サポートされていない
                return ResultCode.BadTimingDueToOperationStatus;
            }
            try
            {
                // The enum is narrowed to byte for the COM property. A failure here returns before
                // the flush, so nothing is committed and no event is raised.
                this.generalMenuInfoInterface.ActiveMediaSetting = ( byte )activeMedia;
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            try
            {
                // This setter always commits with Flush and has no Immediate variant. A failing
                // flush returns BadTimingAtFlushing after the value was already assigned to the
                // interface, and no event is raised.
                this.generalMenuInfoInterface.Flush();
            }
            catch( Exception )
            {
                // 不正なタイミング
                return ResultCode.BadTimingAtFlushing;
            }
            // The event fires only after a successful flush, and only when a handler is attached.
            if( this.ActiveMediaChangeNotify != null )
            {
                // The value is read back from the interface instead of being taken from
                // activeMedia, so handlers see what the interface holds after the flush. An
                // exception from this read is not caught in this method.
                MediaSetting currentActiveMediaSetting = ( MediaSetting )this.generalMenuInfoInterface.ActiveMediaSetting;
                ActiveMediaChangeEventArgs e = new ActiveMediaChangeEventArgs( currentActiveMediaSetting );
                this.ActiveMediaChangeNotify( this, e );
            }
            // NoError means the value was assigned and flushed. Whether the device accepted it is
            // only visible to callers through the value read back for the event.
            return ResultCode.NoError;
        }

        /// <summary>一般環境機能情報取得</summary>
        /// <param name="generalMenu">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetGeneralMenuInfo( out GeneralMenuInfo generalMenu )
        {
            // generalMenu stays null only in the missing-interface case. If a read throws, the
            // method returns ErrorResponseFromSDK with generalMenu already created and partly
            // filled.
            generalMenu = null;
            try
            {
                // インターフェースチェック
                if (this.generalMenuInfoInterface == null)
                {
                    return ResultCode.NotConnectedToDevice;
                }
                // All reads below share the single try, so the first failing property stops the
                // copy. The fields after it keep their defaults from the GeneralMenuInfo
                // constructor.
                generalMenu = new GeneralMenuInfo();

                // Version
                generalMenu.version = this.generalMenuInfoInterface.Version;
                // BeepSetting
                generalMenu.beepSetting = (BeepSoundSetting)this.generalMenuInfoInterface.BeepSetting;
                // LEDSetting
                generalMenu.ledSetting = (OnOffSetting)this.generalMenuInfoInterface.LEDSetting;
                // BacklightSetting
                generalMenu.backlightSetting = (OnOffSetting)this.generalMenuInfoInterface.BacklightSetting;
                // LcdContrastSettting
                generalMenu.lcdContrastSetting = this.generalMenuInfoInterface.LcdContrastSettting;
                // LcdDispLanguage
                generalMenu.lcdDispLanguage = (LanguageSetting)this.generalMenuInfoInterface.LcdDispLanguage;
                // DateDispMode
                generalMenu.dateDispMode = (DateFormat)this.generalMenuInfoInterface.DateDispMode;
                // TimeDispMode
                generalMenu.timeDispMode = (TimeFormat)this.generalMenuInfoInterface.TimeDispMode;
                // Volume
                generalMenu.volume = this.generalMenuInfoInterface.Volume;
                // ClockData
                generalMenu.clockData = this.generalMenuInfoInterface.ClockData;
                // UsbClassSetting
                generalMenu.usbClassSetting = (SetModeKind)this.generalMenuInfoInterface.UsbClassSetting;
                // AutoDownloadEnable
                generalMenu.autoDownloadEnable = (OnOffSetting)this.generalMenuInfoInterface.AutoDownloadEnable;
                // UsbChargeEnable
                generalMenu.usbChargeEnable = (OnOffSetting)this.generalMenuInfoInterface.UsbChargeEnable;
                // PowerSaveTimerSetting
                generalMenu.powerSaveTime = (PowerSaveTimer)this.generalMenuInfoInterface.PowerSaveTimerSetting;
                // ExternalMic
                generalMenu.externalMic = (ExternalMicrophone)this.generalMenuInfoInterface.ExternalMic;
                // AuthorIDSize
                generalMenu.authorIDSize = this.generalMenuInfoInterface.AuthorIDSize;
                // AuthorID
                if (this.generalMenuInfoInterface.AuthorID != null)
                {
                    // The AuthorID property is read a second time here, and the second null test
                    // covers a value that changes between the two reads. TrimEnd(null) strips
                    // trailing white space, so a space-padded "AB12   " becomes "AB12".
                    generalMenu.authorID = this.generalMenuInfoInterface.AuthorID;
                    if (generalMenu.authorID != null)
                    {
                        generalMenu.authorID = generalMenu.authorID.TrimEnd(null);
                    }
                    else
                    {
                        // Reached only when the second read returns null after the first did not.
                        // The empty string keeps callers from ever receiving null.
                        generalMenu.authorID = "";
                    }
                }
                else
                {
                    // A null ID from the interface becomes an empty string, matching how empty
                    // entries are handled in the table getters.
                    generalMenu.authorID = "";
                }

                // Same version gate as GetActiveMedia. Below 300 the field is set to UnSupport
                // without touching the property, which older interfaces do not offer for reading.
                if (generalMenu.version >= 300u)
                {
                    // ActiveMediaSetting
                    generalMenu.activeMediaSetting = (MediaSetting)this.generalMenuInfoInterface.ActiveMediaSetting;
                }
                else
                {
                    // ActiveMediaSetting
                    generalMenu.activeMediaSetting = MediaSetting.UnSupport;
                }
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            // NoError here means every property was read. The values are still raw device bytes
            // cast to enums.
            return ResultCode.NoError;
        }

        /// <summary>一般環境機能情報設定</summary>
        /// <param name="generalMenu">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetGeneralMenuInfo(GeneralMenuInfo generalMenu)
        {
            // The one-argument overload always uses Deferred. That path ends in Flush and then
            // raises the AuthorID notification.
            return SetGeneralMenuInfo(generalMenu, UpdateOption.Deferred);
        }
        /// <summary>一般環境機能情報設定</summary>
        /// <param name="generalMenu">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetGeneralMenuInfo(GeneralMenuInfo generalMenu, UpdateOption option)
        {
            // パラメータの有効性を確認
            if (generalMenu == null)
            {
                // Checked before the interface, so a null argument is reported as
                // NullReferenceError even when no device is connected.
                return ResultCode.NullReferenceError;
            }
            // GeneralMenuInfoのインスタンスが取得できていなければ失敗
            if (this.generalMenuInfoInterface == null)
            {
                // With no general-menu interface nothing is written, and no event is raised.
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            bool result = SetGeneralMenuInfoData(generalMenu);
            // By now SetGeneralMenuInfoData has written every field it could to the interface, and
            // its result waits until the commit succeeds. A failed commit takes precedence over
            // field errors in the returned code.
            if (option == UpdateOption.Immediate)
            {
                // In the Immediate path a missing Minoza object is reported as not connected, even
                // though the fields were already assigned to the general-menu interface.
                if (this.minozaInterface == null)
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.generalMenuInfoInterface.Set();

                }
                catch (Exception)
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // Immediate returns here, so AuthorIDChangeNotify is raised only for deferred
                // updates.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Fields that failed one by one do not stop the flush. The accepted fields are
                // flushed, and the failure appears only as SettingUnsuccessful after it.
                try
                {
                    // フラッシュ
                    this.generalMenuInfoInterface.Flush();
                }
                catch (Exception)
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }

                // フラッシュ後、AuthorIDは常に更新通知をあげる
                if (this.AuthorIDChangeNotify != null)
                {
                    // The event carries an empty string instead of the new ID. It fires after
                    // every successful deferred flush, whether or not the AuthorID itself passed
                    // its check, so handlers must read the ID again if they need it.
                    AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs("");
                    this.AuthorIDChangeNotify(this, e);
                }
            }

            // 戻り値の判定
            if (!result)
            {
                // Reported only after a successful flush and after the notification, so handlers
                // can run even when this result is an error.
                return ResultCode.SettingUnsuccessful;
            }

            // NoError requires both an error-free field pass and a successful flush.
            return ResultCode.NoError;
        }
        /// <summary>一般環境機能情報設定処理</summary>
        /// <param name="generalMenu">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetGeneralMenuInfoData(GeneralMenuInfo generalMenu)
        {
            // err collects failures. Each field has its own try, so one rejected value does not
            // stop the later ones, and the method returns false if any field failed.
            bool err = false;
            // BeepSetting
            try
            {
                // Each enum is narrowed to byte for its COM property. In an unchecked context a
                // value above 255 keeps only its low byte.
                this.generalMenuInfoInterface.BeepSetting = (byte)generalMenu.beepSetting;
            }
            catch (Exception)
            {
                err = true;
            }
            // LEDSetting
            try
            {
                this.generalMenuInfoInterface.LEDSetting = (byte)generalMenu.ledSetting;
            }
            catch (Exception)
            {
                err = true;
            }
            // BacklightSetting
            try
            {
                this.generalMenuInfoInterface.BacklightSetting = (byte)generalMenu.backlightSetting;
            }
            catch (Exception)
            {
                err = true;
            }
            // LcdContrastSettting
            try
            {
                // The contrast value is passed without a cast or a range check. The interface
                // decides whether to accept it, and a throw only marks err.
                this.generalMenuInfoInterface.LcdContrastSettting = generalMenu.lcdContrastSetting;
            }
            catch (Exception)
            {
                err = true;
            }
            // LcdDispLanguage
            try
            {
                // Language, date and time formats are passed as the byte behind each enum value.
                // Which values the device accepts is decided by the interface.
                this.generalMenuInfoInterface.LcdDispLanguage = (byte)generalMenu.lcdDispLanguage;
            }
            catch (Exception)
            {
                err = true;
            }
            // DateDispMode
            try
            {
                this.generalMenuInfoInterface.DateDispMode = (byte)generalMenu.dateDispMode;
            }
            catch (Exception)
            {
                err = true;
            }
            // TimeDispMode
            try
            {
                this.generalMenuInfoInterface.TimeDispMode = (byte)generalMenu.timeDispMode;
            }
            catch (Exception)
            {
                err = true;
            }
            // Volume
            try
            {
                // Volume is copied as is. As with contrast, a value the interface refuses only
                // sets err.
                this.generalMenuInfoInterface.Volume = generalMenu.volume;
            }
            catch (Exception)
            {
                err = true;
            }
            // ClockData
            try
            {
                // ClockData is written together with the other settings, so a Set or Flush after
                // this call sends the clock value as well.
                this.generalMenuInfoInterface.ClockData = generalMenu.clockData;
            }
            catch (Exception)
            {
                err = true;
            }
            // UsbClassSetting
            try
            {
                // The USB class, auto-download and USB-charge values are cast like the other
                // enums.
                this.generalMenuInfoInterface.UsbClassSetting = (byte)generalMenu.usbClassSetting;
            }
            catch (Exception)
            {
                err = true;
            }
            // AutoDownloadEnable
            try
            {
                this.generalMenuInfoInterface.AutoDownloadEnable = (byte)generalMenu.autoDownloadEnable;
            }
            catch (Exception)
            {
                err = true;
            }
            // UsbChargeEnable
            try
            {
                this.generalMenuInfoInterface.UsbChargeEnable = (byte)generalMenu.usbChargeEnable;
            }
            catch (Exception)
            {
                err = true;
            }
            // PowerSaveTimerSetting
            try
            {
                // The power-save timer value is the byte behind the PowerSaveTimer enum.
                this.generalMenuInfoInterface.PowerSaveTimerSetting = (byte)generalMenu.powerSaveTime;
            }
            catch (Exception)
            {
                err = true;
            }
            // ExternalMic
            try
            {
                // The external microphone choice is the last unconditional field before the
                // AuthorID check.
                this.generalMenuInfoInterface.ExternalMic = (byte)generalMenu.externalMic;
            }
            catch (Exception)
            {
                err = true;
            }
            // AuthorID
            bool success = Device.CheckAuthorID(generalMenu.authorID, this.generalMenuInfoInterface.AuthorIDSize);
            // The ID must pass Device.CheckAuthorID against the interface's AuthorIDSize before it
            // is written. If the check fails, the property is not assigned, so the device keeps
            // its previous AuthorID while the fields above may already have changed.
            if (success == false)
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    // Written untrimmed, exactly as passed. GetGeneralMenuInfo trims trailing
                    // white space only when reading.
                    this.generalMenuInfoInterface.AuthorID = generalMenu.authorID;
                }
                catch (Exception)
                {
                    err = true;
                }
            }

            // ActiveMediaSetting is written only for interface version 300 or above, mirroring the
            // read in GetGeneralMenuInfo. On older interfaces the field in generalMenu is ignored
            // and causes no error.
            if (this.generalMenuInfoInterface.Version >= 300u)
            {
                try
                {
                    // ActiveMediaSetting
                    this.generalMenuInfoInterface.ActiveMediaSetting = (byte)generalMenu.activeMediaSetting;
                }
                catch (Exception)
                {
                    err = true;
                }
            }
            // One false covers any mix of failed fields. Callers cannot tell from the result which
            // field was rejected.
            if (err)
            {
                return false;
            }
            return true;
        }
        /// <summary>一般環境機能情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetGeneralMenuInfo()
        {
            // チェック
            if (this.generalMenuInfoInterface == null)
            {
                // No reset is attempted and no event is raised without an interface.
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            try
            {
                // Reset is the only call. No Set or Flush follows in this method.
                this.generalMenuInfoInterface.Reset();
            }
            catch (Exception)
            {
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.ErrorResponseFromSDK;
            }
            // リセット後、AuthorIDは常に更新通知をあげる
            if (this.AuthorIDChangeNotify != null)
            {
                // Fires after every successful reset with an empty string, as in the deferred
                // setter. A failed reset returns before this point.
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs("");
                this.AuthorIDChangeNotify(this, e);
            }
            return ResultCode.NoError;
        }
        // === 各種機能API  ===

        /// <summary>アラーム再生情報取得</summary>
        /// <param name="alarmInfo">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetAlarmPlaybackInfo( out AlarmPlaybackInfo alarmInfo )
        {
            // alarmInfo is null only when the interface is missing. After that point it is always
            // returned filled, even if reads fail.
            alarmInfo = null;

            if( this.alarmPlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // From here on, read failures only switch the result to GettingUnsuccessful. Whatever
            // was read is still handed back.
            alarmInfo = new AlarmPlaybackInfo();

            // 戻り値用
            Boolean error = false;

            // Version
            alarmInfo.version = this.alarmPlaybackInfoInterface.Version;
            // NumOfAlarmSetup
            alarmInfo.numOfAlarmSetup = this.alarmPlaybackInfoInterface.NumOfMaxAlarmSetup;

            // A single UInt16 counter serves all seven loops, and each loop resets it to zero.
            // Every loop is bounded by numOfAlarmSetup as read above.
            UInt16 i = 0;
            List<OnOffSetting> liEnable = new List<OnOffSetting>();
            OnOffSetting enable;
            // Each per-slot array is read in its own try, so a failure cuts only that list short.
            // Example: with numOfAlarmSetup 3, if get_AlarmVolume(1) throws, volumeList holds one
            // entry and the other lists hold three.
            try
            {

                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmEnable[]
                    enable = (OnOffSetting)this.alarmPlaybackInfoInterface[i];
                    liEnable.Add( enable );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            // ToArray runs after the try, so a list that stopped early is still stored.
            alarmInfo.enableList = liEnable.ToArray();

            List<Schedule> liSchedule = new List<Schedule>();
            Schedule schedule;
            try
            {
                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmSchedule[]
                    schedule = (Schedule)this.alarmPlaybackInfoInterface.get_AlarmSchedule( i );
                    liSchedule.Add( schedule );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            // Schedules are cast from the interface value to Schedule one slot at a time.
            alarmInfo.scheduleList = liSchedule.ToArray();

            List<DateTime> liSetupDate = new List<DateTime>();
            DateTime setupDate;
            try
            {
                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmSetupDate[]
                    setupDate = this.alarmPlaybackInfoInterface.get_AlarmSetupDate( i );
                    liSetupDate.Add( setupDate );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            // Setup dates are copied as the DateTime values the interface returns.
            alarmInfo.setupDateList = liSetupDate.ToArray();

            List<byte> liVolume = new List<byte>();
            byte volume;
            try
            {
                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmVolume[]
                    volume = this.alarmPlaybackInfoInterface.get_AlarmVolume( i );
                    liVolume.Add( volume );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            alarmInfo.volumeList = liVolume.ToArray();

            List<AlarmSoundKind> liKind = new List<AlarmSoundKind>();
            AlarmSoundKind kind;
            try
            {
                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmKindOfSound[]
                    kind = (AlarmSoundKind)this.alarmPlaybackInfoInterface.get_AlarmKindOfSound(i);
                    liKind.Add( kind );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            // The sound kind is cast to AlarmSoundKind per slot, with no range check.
            alarmInfo.kindList = liKind.ToArray();

            List<DeviceVoiceFolderNo> liFolderNo = new List<DeviceVoiceFolderNo>();
            DeviceVoiceFolderNo folderNo;
            try
            {
                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmPlayFolderNo[]
                    folderNo = (DeviceVoiceFolderNo)this.alarmPlaybackInfoInterface.get_AlarmPlayFolderNo(i);
                    liFolderNo.Add( folderNo );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            // Folder numbers are cast to DeviceVoiceFolderNo per slot.
            alarmInfo.playFolderList = liFolderNo.ToArray();

            List<String> liFileName = new List<string>();
            try
            {
                for( i = 0; i < alarmInfo.numOfAlarmSetup; i++ )
                {
                    // AlarmPlayFileName[]
                    String fileName = this.alarmPlaybackInfoInterface.get_AlarmPlayFileName(i);
                    // Trim on a null name throws. The catch turns that into error and ends this
                    // list at the current slot.
                    fileName = fileName.Trim();
                    // AlarmPlayFileExtension[]
                    String extension = this.alarmPlaybackInfoInterface.get_AlarmPlayFileExtension(i);
                    extension = extension.Trim();
                    String fileNameFull = String.Empty;
                    // A full name is built only when both trimmed parts are non-empty. Example:
                    // "ALARM01 " and " WAV" give "ALARM01.WAV", while an empty extension gives an
                    // empty string. The empty string still takes a place, so each list index
                    // matches its slot.
                    if( !String.IsNullOrEmpty( fileName ) && !String.IsNullOrEmpty( extension ) )
                    {
                        fileNameFull = fileName + "." + extension;
                    }
                    liFileName.Add( fileNameFull );
                }
            }
            catch( Exception )
            {
                error = true;
            }
            alarmInfo.playFileNameList = liFileName.ToArray();

            // error is set if any of the seven loops failed. alarmInfo is returned either way.
            if( error == true )
            {
                // SDKからのエラー応答
                return ResultCode.GettingUnsuccessful;
            }

            return ResultCode.NoError;
        }
        /// <summary>アラーム再生情報設定</summary>
        /// <param name="alarmInfo">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAlarmPlaybackInfo( AlarmPlaybackInfo alarmInfo )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetAlarmPlaybackInfo( alarmInfo, UpdateOption.Deferred );
        }

        /// <summary>アラーム再生情報設定</summary>
        /// <param name="alarmInfo">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAlarmPlaybackInfo( AlarmPlaybackInfo alarmInfo, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( alarmInfo == null )
            {
                // Argument first, then interface, the same order as every setter here.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.alarmPlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // パラメータ編集
            Boolean result = SetAlarmPlaybackInfoData( alarmInfo );
            // SetAlarmPlaybackInfoData has already pushed the values into the interface. The
            // option only chooses how they are committed: Set for Immediate, Flush for Deferred.
            if( option == UpdateOption.Immediate )
            {
                // This check comes after the data was written to the alarm interface. Nothing is
                // committed when the Minoza object is gone.
                if( this.minozaInterface == null )
                {
                    // 未接続状態
                    return ResultCode.NotConnectedToDevice;
                }
                try
                {
                    // 設定
                    this.alarmPlaybackInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // Immediate returns here with the field result applied only when Set itself
                // succeeded.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit. A failing flush returns BadTimingAtFlushing before the field
                // result is looked at.
                try
                {
                    // フラッシュ
                    this.alarmPlaybackInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }

            // Reached only after a successful flush. Field errors are reported now, after the
            // other values were already committed.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }
        /// <summary>文字列バイト数指定切り出し</summary>
        /// <param name="targetString">指定文字列</param>
        /// <param name="maxByteCount">指定バイト数</param>
        /// <returns>切り出し結果</returns>
        private String GetSpecifyLengthString(String targetString, UInt32 maxByteCount)
        {
            // Works on byte counts under Encoding.Default, so where a string is cut depends on the
            // process's default encoding.
            String subString = targetString;
            byte[] targetStringByte = Encoding.Default.GetBytes(subString);

            // A string that already fits is returned unchanged, without the per-character loop.
            if(targetStringByte.Length > maxByteCount)
            {
                Int32 currentByteCount = 0;
                Int32 charLength = 0;
                char[] charArray = subString.ToCharArray();

                for (Int32 currentPos = 0; currentPos < subString.Length; ++currentPos)
                {
                    // Measures one char at a time with the same encoding, so the running total
                    // matches the byte count used in the test above.
                    charLength = Encoding.Default.GetByteCount(charArray, currentPos, 1);

                    // The cut is made just before the first char that would push the total past
                    // the limit, so a multibyte char is never split. Example: with limit 5 and
                    // chars costing 1, 1, 2, 2 bytes, the totals are 1, 2, 4, then 4 + 2 = 6 > 5,
                    // so the first three chars are kept.
                    if ((currentByteCount + charLength) > maxByteCount)
                    {
                        subString = subString.Substring(0, currentPos);

                        break;
                    }
                    currentByteCount += charLength;
                }
            }

            // A maxByteCount of 0 with a non-empty string gives an empty string, because the first
            // char already exceeds the limit.
            return subString;
        }

        /// <summary>アラーム再生情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetAlarmPlaybackInfo()
        {
            // パラメータ判定
            if( this.alarmPlaybackInfoInterface == null )
            {
                // No reset happens without the interface.
                return ResultCode.NotConnectedToDevice;
            }
            // Only the interface's Reset is called. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.alarmPlaybackInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            return ResultCode.NoError;
        }


        /// <summary>ガイダンス再生情報取得</summary>
        /// <param name="voiceGuidance">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetVoiceGuidanceInfo( out VoiceGuidanceInfo voiceGuidance )
        {
            // Left null only in the missing-interface case.
            voiceGuidance = null;

            if( this.voiceGuidanceInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // Unlike the alarm getter, no read here is wrapped in try. An exception from any
            // property reaches the caller, and voiceGuidance keeps the fields assigned before it.
            voiceGuidance = new VoiceGuidanceInfo();

            // Version
            voiceGuidance.version = this.voiceGuidanceInfoInterface.Version;
            // VoiceGuidanceEnable
            voiceGuidance.enable = (OnOffSetting)this.voiceGuidanceInfoInterface.VoiceGuidanceEnable;
            // VoiceGuidancePlayMode
            voiceGuidance.playMode = (PlaySpeedMode)this.voiceGuidanceInfoInterface.VoiceGuidancePlayMode;
            // VoiceGuidSlowPlaySpeed
            voiceGuidance.slowPlaySpeed = (PlaySpeed)this.voiceGuidanceInfoInterface.VoiceGuidSlowPlaySpeed;
            // VoiceGuidFastPlaySpeed
            voiceGuidance.fastPlaySpeed = (PlaySpeed)this.voiceGuidanceInfoInterface.VoiceGuidFastPlaySpeed;
            // VoiceGuidVolumeLevel
            voiceGuidance.volumeLevel = (VoiceGuidVolume)this.voiceGuidanceInfoInterface.VoiceGuidVolumeLevel;

            // Values are raw interface bytes cast to the enums, with no range check.
            return ResultCode.NoError;
        }

        /// <summary>ガイダンス再生情報設定</summary>
        /// <param name="voiceGuidance">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoiceGuidanceInfo( VoiceGuidanceInfo voiceGuidance )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetVoiceGuidanceInfo( voiceGuidance, UpdateOption.Deferred );
        }
        /// <summary>ガイダンス再生情報設定</summary>
        /// <param name="voiceGuidance">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoiceGuidanceInfo( VoiceGuidanceInfo voiceGuidance, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( voiceGuidance == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.voiceGuidanceInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetVoiceGuidanceInfoData( voiceGuidance );
            // The guidance fields are already in the interface. The option only picks Set or
            // Flush.
            if( option == UpdateOption.Immediate )
            {
                // This check comes after the guidance fields were written. Nothing is committed
                // when the Minoza object is gone.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.voiceGuidanceInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure wins over the field result, and either way nothing more runs for
                // Immediate.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit. A failing flush is reported as BadTimingAtFlushing whatever the
                // field result was.
                try
                {
                    // フラッシュ
                    this.voiceGuidanceInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }

            // Field errors show up only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }
        /// <summary>ガイダンス再生情報設定処理</summary>
        /// <param name="voiceGuidance">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetVoiceGuidanceInfoData( VoiceGuidanceInfo voiceGuidance )
        {
            // 戻り値用
            Boolean err = false;

            // VoiceGuidanceEnable
            try
            {
                // The five guidance fields are written in the order GetVoiceGuidanceInfo reads
                // them. Each is cast to byte and guarded on its own, so one refusal does not block
                // the rest.
                this.voiceGuidanceInfoInterface.VoiceGuidanceEnable = (byte)voiceGuidance.enable;
            }
            catch( Exception )
            {
                err = true;
            }

            // VoiceGuidancePlayMode
            try
            {
                this.voiceGuidanceInfoInterface.VoiceGuidancePlayMode = (byte)voiceGuidance.playMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // VoiceGuidSlowPlaySpeed
            try
            {
                this.voiceGuidanceInfoInterface.VoiceGuidSlowPlaySpeed = (byte)voiceGuidance.slowPlaySpeed;
            }
            catch( Exception )
            {
                err = true;
            }

            // VoiceGuidFastPlaySpeed
            try
            {
                this.voiceGuidanceInfoInterface.VoiceGuidFastPlaySpeed = (byte)voiceGuidance.fastPlaySpeed;
            }
            catch( Exception )
            {
                err = true;
            }

            // VoiceGuidVolumeLevel
            try
            {
                this.voiceGuidanceInfoInterface.VoiceGuidVolumeLevel = (byte)voiceGuidance.volumeLevel;
            }
            catch( Exception )
            {
                err = true;
            }

            // 戻り値判定
            if( err )
            {
                // false means at least one of the five writes threw.
                return false;
            }
            return true;
        }
        /// <summary>ガイダンス再生情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetVoiceGuidanceInfo()
        {
            // パラメータ判定
            if( this.voiceGuidanceInfoInterface == null )
            {
                // No reset is attempted and no error from the interface is possible without it.
                return ResultCode.NotConnectedToDevice;
            }

            // Reset only. The caller sees ErrorResponseFromSDK if the interface throws.
            try
            {
                // デバイスからの取得
                this.voiceGuidanceInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            return ResultCode.NoError;
        }

        /// <summary>再生情報取得</summary>
        /// <param name="voicePlayback">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetVoicePlaybackInfo( out VoicePlaybackInfo voicePlayback )
        {
            // Left null only when the playback interface is missing.
            voicePlayback = null;

            if( this.voicePlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // No try block here. A throwing property read ends the method with an exception and
            // voicePlayback partly filled.
            voicePlayback = new VoicePlaybackInfo();

            // Version
            voicePlayback.version = this.voicePlaybackInfoInterface.Version;
            // PlayMode
            if( this.voicePlaybackInfoInterface.PlayMode == (ushort)PlayMode.UnSupport )
            {
                // PlayMode is read as a ushort and compared with the UnSupport value before any
                // cast. Any other value is read again and cast to PlayMode.
                voicePlayback.voicePlayMode = PlayMode.UnSupport;
            }
            else
            {
                // The second read happens only for values other than UnSupport.
                voicePlayback.voicePlayMode = (PlayMode)this.voicePlaybackInfoInterface.PlayMode;
            }
            // PlaySpeedMode
            voicePlayback.playSpeedMode = (PlaySpeedMode)this.voicePlaybackInfoInterface.PlaySpeedMode;
            // SlowPlayMode
            voicePlayback.slowPlayMode = (PlaySpeed)this.voicePlaybackInfoInterface.SlowPlayMode;
            // FastPlayMode
            voicePlayback.fastPlayMode = (PlaySpeed)this.voicePlaybackInfoInterface.FastPlayMode;
            // BackSkipInterval
            voicePlayback.backSkipInterval = this.voicePlaybackInfoInterface.BackSkipInterval;
            // RewMode
            voicePlayback.setRewMode = (RewMode)this.voicePlaybackInfoInterface.RewMode;
            // ForwardSkipInterval
            voicePlayback.forwardSkipInterval = this.voicePlaybackInfoInterface.ForwardSkipInterval;
            // MaxSkipInterval
            voicePlayback.maxSkipInterval = this.voicePlaybackInfoInterface.MaxSkipInterval;
            // SkipIntervalMode
            voicePlayback.skipIntervalMode = (SkipInterval)this.voicePlaybackInfoInterface.SkipIntervalMode;
            // NoiseCancelMode
            voicePlayback.noiseCancel = (NoiseCancelMode)this.voicePlaybackInfoInterface.NoiseCancelMode;
            // VoiceFilter
            voicePlayback.voiceFilter = (OnOffSetting)this.voicePlaybackInfoInterface.VoiceFilter;

            // maxSkipInterval is read here, but SetVoicePlaybackInfoData writes neither
            // MaxSkipInterval nor any value derived from it.
            return ResultCode.NoError;
        }

        /// <summary>再生情報設定</summary>
        /// <param name="voicePlayback">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoicePlaybackInfo( VoicePlaybackInfo voicePlayback )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetVoicePlaybackInfo( voicePlayback, UpdateOption.Deferred );
        }

        /// <summary>再生情報設定</summary>
        /// <param name="voicePlayback">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoicePlaybackInfo( VoicePlaybackInfo voicePlayback, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( voicePlayback == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.voicePlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetVoicePlaybackInfoData( voicePlayback );

            // All playback fields the helper chose to write are already in the interface at this
            // point.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the writes. An Immediate request without the Minoza object commits
                // nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.voicePlaybackInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // Immediate result: SettingUnsuccessful if Set threw or any field failed.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush. Its failure is reported before field errors.
                try
                {
                    // フラッシュ
                    this.voicePlaybackInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // Reached after a successful flush. Field failures are reported now.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>再生情報設定処理</summary>
        /// <param name="voicePlayback">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetVoicePlaybackInfoData( VoicePlaybackInfo voicePlayback )
        {
            // 戻り値用
            Boolean err = false;

            PlaybackSupportInfo playbackSupportInfo = null;
            // Supplies backSkipSetting and forwardSkipSetting, which decide below which
            // skip-related properties are sent to the device.
            recorderInformationClass.GetPlaybackSupportInfo( out playbackSupportInfo );

            // NoiseCancelMode
            if( voicePlayback.noiseCancel == NoiseCancelMode.Off )
            {
                // Off values for NoiseCancelMode and VoiceFilter are written first, before
                // PlayMode and the speed settings. Any other value is written at the end, so each
                // of the two is written once per call.
                try
                {
                    this.voicePlaybackInfoInterface.NoiseCancelMode = (byte)voicePlayback.noiseCancel;
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // VoiceFilter
            if( voicePlayback.voiceFilter == OnOffSetting.Off )
            {
                try
                {
                    // The filter follows the same split: Off now, On at the end of the method.
                    this.voicePlaybackInfoInterface.VoiceFilter = (byte)voicePlayback.voiceFilter;
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // PlayMode

            try
            {
                // UnSupport is written as its ushort value like any other mode. PlayMode is the
                // one ushort-typed field in this group.
                if( voicePlayback.voicePlayMode == PlayMode.UnSupport )
                {
                    this.voicePlaybackInfoInterface.PlayMode = (ushort)PlayMode.UnSupport;
                }
                else
                {
                    this.voicePlaybackInfoInterface.PlayMode = (ushort)voicePlayback.voicePlayMode;
                }
            }
            catch( Exception )
            {
                err = true;
            }

            // PlaySpeedMode
            try
            {
                // The speed mode and both speed values are narrowed to byte. A refusal only marks
                // err.
                this.voicePlaybackInfoInterface.PlaySpeedMode = ( byte )voicePlayback.playSpeedMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // SlowPlayMode
            try
            {
                this.voicePlaybackInfoInterface.SlowPlayMode = ( byte )voicePlayback.slowPlayMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // FastPlayMode
            try
            {
                this.voicePlaybackInfoInterface.FastPlayMode = ( byte )voicePlayback.fastPlayMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // BackSkipInterval
            if( playbackSupportInfo.backSkipSetting == (uint)RecordingTimeSetting.Time )
            {
                // Three cases decide the back skip. With the Time setting RewMode is written and
                // BackSkipInterval is left alone. Any other supported setting writes
                // BackSkipInterval. Unsupport writes neither.
                try
                {
                    this.voicePlaybackInfoInterface.RewMode = (byte)voicePlayback.setRewMode;
                }
                catch( Exception )
                {
                    err = true;
                }
            }
            else if( playbackSupportInfo.backSkipSetting != (uint)RecordingTimeSetting.Unsupport )
            {
                try
                {
                    // The interval is written unchanged, with no range check against
                    // maxSkipInterval.
                    this.voicePlaybackInfoInterface.BackSkipInterval = voicePlayback.backSkipInterval;
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            // ForwardSkipInterval
            if( playbackSupportInfo.forwardSkipSetting == (uint)RecordingTimeSetting.Time )
            {
                // Forward skip follows the same three cases. Time writes SkipIntervalMode, another
                // supported setting writes ForwardSkipInterval, and Unsupport writes nothing.
                try
                {
                    this.voicePlaybackInfoInterface.SkipIntervalMode = (byte)voicePlayback.skipIntervalMode;
                }
                catch( Exception )
                {
                    err = true;
                }
            }
            else if( playbackSupportInfo.forwardSkipSetting != (uint)RecordingTimeSetting.Unsupport )
            {
                try
                {
                    // Copied unchanged. Which range is valid is left to the interface.
                    this.voicePlaybackInfoInterface.ForwardSkipInterval = voicePlayback.forwardSkipInterval;
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            if( voicePlayback.noiseCancel != NoiseCancelMode.Off )
            {
                try
                {
                    // Second half of the split: noise cancel values other than Off are applied
                    // only after the playback and skip fields.
                    this.voicePlaybackInfoInterface.NoiseCancelMode = (byte)voicePlayback.noiseCancel;
                }
                catch( Exception )
                {
                    err = true;
                }
            }

            if( voicePlayback.voiceFilter != OnOffSetting.Off )
            {
                try
                {
                    // Likewise, an On filter value is written last.
                    this.voicePlaybackInfoInterface.VoiceFilter = (byte)voicePlayback.voiceFilter;
                }
                catch (Exception)
                {
                    err = true;
                }
            }

            // 戻り値判定
            if( err )
            {
                // false when any write threw. Skip fields the helper chose not to write never
                // count as errors.
                return false;
            }
            return true;
        }

        /// <summary>再生情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetVoicePlaybackInfo()
        {
            // パラメータ判定
            if( this.voicePlaybackInfoInterface == null )
            {
                // No reset is attempted without the interface.
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.voicePlaybackInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            return ResultCode.NoError;
        }

        /// <summary>録音情報取得</summary>
        /// <param name="voiceRecord">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetVoiceRecordInfo( out VoiceRecordInfo voiceRecord )
        {
            // Left null only when the recording interface is missing.
            voiceRecord = null;

            if( this.voiceRecordInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // No try blocks in this getter. DvmSetting is read whatever the interface version,
            // while the setter writes it only from version 210.
            voiceRecord = new VoiceRecordInfo();

            // Version
            voiceRecord.version = this.voiceRecordInfoInterface.Version;
            // RecMode
            voiceRecord.voiceRecMode = (RecMode)this.voiceRecordInfoInterface.RecMode;
            // RecSensitivity
            voiceRecord.recSensitivity = (RecSensitivity)this.voiceRecordInfoInterface.RecSensitivity;
            // VcvaMode
            voiceRecord.vcvaMode = (OnOffSetting)this.voiceRecordInfoInterface.VcvaMode;
            // WindFilter
            voiceRecord.windFilter = (OnOffSetting)this.voiceRecordInfoInterface.WindFilter;
            // DvmSetting
            voiceRecord.dvm = (DVMSetting)this.voiceRecordInfoInterface.DvmSetting;
            // Returned values are raw bytes cast to the recording enums.
            return ResultCode.NoError;
        }

        /// <summary>録音情報設定</summary>
        /// <param name="voiceRecord">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoiceRecordInfo( VoiceRecordInfo voiceRecord )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetVoiceRecordInfo( voiceRecord, UpdateOption.Deferred );
        }

        /// <summary>録音情報設定</summary>
        /// <param name="voiceRecord">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoiceRecordInfo( VoiceRecordInfo voiceRecord, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( voiceRecord == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.voiceRecordInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetVoiceRecordInfoData( voiceRecord );

            // The helper's writes are already in the interface, and the option only picks Set or
            // Flush.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the writes. An Immediate request without the Minoza object commits
                // nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.voiceRecordInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // Immediate ends here, and a Set failure takes precedence over field errors.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit. A failing flush returns BadTimingAtFlushing.
                try
                {
                    // フラッシュ
                    this.voiceRecordInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // Field errors are reported only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>録音情報設定処理</summary>
        /// <param name="voiceRecord">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetVoiceRecordInfoData( VoiceRecordInfo voiceRecord )
        {
            // 戻り値用
            Boolean err = false;

            // RecMode
            try
            {
                // Each recording field is cast to byte and written under its own try.
                this.voiceRecordInfoInterface.RecMode = (byte)voiceRecord.voiceRecMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // RecSensitivity
            try
            {
                this.voiceRecordInfoInterface.RecSensitivity = (byte)voiceRecord.recSensitivity;
            }
            catch( Exception )
            {
                err = true;
            }

            // VcvaMode
            try
            {
                // VCVA and wind filter are both OnOffSetting values narrowed to byte.
                this.voiceRecordInfoInterface.VcvaMode = (byte)voiceRecord.vcvaMode;
            }
            catch( Exception )
            {
                err = true;
            }

            // WindFilter
            try
            {
                this.voiceRecordInfoInterface.WindFilter = (byte)voiceRecord.windFilter;
            }
            catch( Exception )
            {
                err = true;
            }
            // DvmSetting is written only when the interface version is 210 or above. On older
            // versions voiceRecord.dvm is ignored and causes no error. Example: Version 200 skips
            // the write, Version 210 performs it.
            if( this.voiceRecordInfoInterface.Version >= 210u )
            {
                // DvmSetting
                try
                {
                    this.voiceRecordInfoInterface.DvmSetting = (byte)voiceRecord.dvm;
                }
                catch( Exception )
                {
                    err = true;
                }
            }
            // 戻り値判定
            if( err )
            {
                // false means at least one of the attempted writes threw.
                return false;
            }

            return true;
        }

        /// <summary>録音情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetVoiceRecordInfo()
        {
            // パラメータ判定
            if( this.voiceRecordInfoInterface == null )
            {
                // No reset is attempted without the interface.
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. An exception becomes ErrorResponseFromSDK.
            try
            {
                // デバイスからの取得
                this.voiceRecordInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            return ResultCode.NoError;
        }

        /// <summary>表示機能情報取得</summary>
        /// <param name="voiceDisplay">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetVoiceDisplayInfo( out VoiceDisplayInfo voiceDisplay )
        {
            // Left null only when the display interface is missing.
            voiceDisplay = null;

            if( this.voiceDispInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Both display modes are cast straight from the interface bytes. No support check is
            // made when reading.
            voiceDisplay = new VoiceDisplayInfo();

            // Version
            voiceDisplay.version = this.voiceDispInfoInterface.Version;
            // DispModePlay
            voiceDisplay.modePlay = (DispModePlay)this.voiceDispInfoInterface.DispModePlay;
            // DispModeRec
            voiceDisplay.modeRec = (DispModeRec)this.voiceDispInfoInterface.DispModeRec;

            // A mode read here is not checked against the list from GetEnableDisplayModePlay or
            // GetEnableDisplayModeRec.
            return ResultCode.NoError;
        }

        /// <summary>表示機能情報設定</summary>
        /// <param name="voiceDisplay">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoiceDisplayInfo( VoiceDisplayInfo voiceDisplay )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetVoiceDisplayInfo( voiceDisplay, UpdateOption.Deferred );
        }

        /// <summary>表示機能情報設定</summary>
        /// <param name="voiceDisplay">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetVoiceDisplayInfo( VoiceDisplayInfo voiceDisplay, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( voiceDisplay == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.voiceDispInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetVoiceDisplayInfoData( voiceDisplay );

            // Both display modes have already been validated and, where allowed, written.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the writes. An Immediate request without the Minoza object commits
                // nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.voiceDispInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence. Otherwise a mode rejected by validation gives
                // SettingUnsuccessful.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush, which runs even when one mode was rejected.
                try
                {
                    // フラッシュ
                    this.voiceDispInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // A rejected or failed mode is reported only after the successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>表示機能情報設定処理</summary>
        /// <param name="voiceDisplay">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetVoiceDisplayInfoData( VoiceDisplayInfo voiceDisplay )
        {
            // 戻り値用
            Boolean err = false;

            // DispModePlay
            DispModePlay[] displayModePlayList = null;
            // ret is reused for the support lookup, the membership test and later for the record
            // mode.
            Boolean ret = false;
            ret = GetEnableDisplayModePlay( out displayModePlayList );
            // When the supported list can be built, the requested mode must be in it. Example: if
            // the list is [Comment, DownComment] and modePlay is FileName, nothing is written and
            // err is set.
            if( ret == true )
            {
                ret = FindDisplayModePlay( displayModePlayList, voiceDisplay.modePlay );
            }
            else
            {
                // If the list cannot be built (display interface or recorder information missing,
                // or the support query failed), the value is written without validation.
                ret = true;
            }
            if( ret == true )
            {
                try
                {
                    this.voiceDispInfoInterface.DispModePlay = (byte)voiceDisplay.modePlay;
                }
                catch( Exception )
                {
                    err = true;
                }
            }
            else
            {
                // A mode outside the supported list counts as a failure, but the record mode is
                // still processed below.
                err = true;
            }

            //DispModeRec
            DispModeRec[] displayModeRecList = null;
            // Same validation for the recording screen, using the list from
            // GetEnableDisplayModeRec.
            ret = GetEnableDisplayModeRec( out displayModeRecList );
            if( ret == true )
            {
                ret = FindDisplayModeRec( displayModeRecList, voiceDisplay.modeRec );
            }
            else
            {
                // As for play mode, a list that cannot be built lets the value through unchecked.
                ret = true;
            }
            if( ret == true )
            {
                try
                {
                    // Written only after the mode passed validation or validation was skipped.
                    this.voiceDispInfoInterface.DispModeRec = (byte)voiceDisplay.modeRec;
                }
                catch( Exception )
                {
                    err = true;
                }
            }
            else
            {
                // A record mode outside the supported list sets err without writing.
                err = true;
            }


            // 戻り値判定
            if( err )
            {
                return false;
            }

            // true only when both modes were accepted and written.
            return true;
        }


        /// <summary>DisplayModePlayが含まれているか検証</summary>
        /// <param name="displayModePlayList">検証対象</param>
        /// <param name="modePlay">検証値</param>
        /// <returns>検証結果</returns>
        private bool FindDisplayModePlay( DispModePlay[] displayModePlayList, DispModePlay modePlay )
        {
            // A null list counts as not found. The callers in this class pass a list only after a
            // true return, which always fills it.
            if( displayModePlayList == null )
            {
                return false;
            }
            bool find = false;
            // Linear scan that stops at the first match, so duplicate entries make no difference.
            for( Int32 i = 0; i < displayModePlayList.Length; i++ )
            {
                if( displayModePlayList[i] == modePlay )
                {
                    find = true;
                    break;
                }
            }
            return find;
        }


        /// <summary>DisplayModeRecが含まれているか検証</summary>
        /// <param name="displayModeRecList">検証対象</param>
        /// <param name="modeRec">検証値</param>
        /// <returns>検証結果</returns>
        private bool FindDisplayModeRec( DispModeRec[] displayModeRecList, DispModeRec modeRec )
        {
            // Same null rule and scan as FindDisplayModePlay, for recording-screen modes.
            if( displayModeRecList == null )
            {
                return false;
            }
            bool find = false;
            // Returns at the first equal entry. An empty list gives false.
            for( Int32 i = 0; i < displayModeRecList.Length; i++ )
            {
                if( displayModeRecList[i] == modeRec )
                {
                    find = true;
                    break;
                }
            }
            return find;
        }

        /// <summary>"一時停止・再生画面「表示項目」" 機能効有効情報</summary>
        /// <param name="displayModePlayList">取得結果</param>
        /// <returns>処理結果 true:OK,false:NG</returns>
        public bool GetEnableDisplayModePlay( out DispModePlay[] displayModePlayList )
        {
            // Left null on every false return, so callers must test the bool before using the
            // array.
            displayModePlayList = null;

            if( this.voiceDispInfoInterface == null )
            {
                return false;
            }
            // Support bits come from the recorder information object. Without it the supported
            // modes are unknown.
            if( recorderInformationClass == null )
            {
                return false;
            }

            DisplaySupportInfo displaySupportInfo;
            // The display interface above is only tested for null. The supported bits come from
            // recorderInformationClass.
            ResultCode ret = recorderInformationClass.GetDisplaySupportInfo( out displaySupportInfo );

            if( ret != ResultCode.NoError )
            {
                // Any result other than NoError gives false. SetVoiceDisplayInfoData then writes
                // the requested mode without validation.
                return false;
            }
            List<DispModePlay> liDisplayModePlay = new List<DispModePlay>();
            // A zero mask yields a list with the single entry UnSupport, never an empty list.
            if( displaySupportInfo.voicePlay == 0 )
            {
                liDisplayModePlay.Add( DispModePlay.UnSupport );
            }
            else
            {
                // The ProgressDirection bit adds no mode of its own. It adds each supported item's
                // Down variant right after it. Example: Comment, FileName and ProgressDirection
                // bits give [Comment, DownComment, FileName, DownFileName]. With ProgressDirection
                // as the only set bit the list comes out empty, and any later membership test
                // fails.
                bool useDown = false;
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.ProgressDirection ) > 0 )
                {
                    useDown = true;
                }

                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.Comment ) > 0 )
                {
                    // Items are added in a fixed order of bit tests, not in the order of the bits'
                    // values.
                    liDisplayModePlay.Add( DispModePlay.Comment );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownComment );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.FileLength ) > 0 )
                {
                    // Each later block follows the same pattern: the plain mode first, then its
                    // Down variant if the direction bit is set.
                    liDisplayModePlay.Add( DispModePlay.FileLength );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownFileLength );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.FileName ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.FileName );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownFileName );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.PlaybackTime ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.PlaybackTime );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownPlaybackTime );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.RecDate ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.RecDate );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownRecDate );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.RecDateTime ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.RecDateTime );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownRecDateTime );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.RecTime ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.RecTime );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownRecTime );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.RemainingRecordingTime ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.RemainingRecordingTime );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownRemainingRecordingTime );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.SeekBar ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.SeekBar );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownSeekBar );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.TagInfo ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.TagInfo );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownTagInfo );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.Time ) > 0 )
                {
                    // RecorderOption.Time maps to DispModePlay.TIME and its Down variant to
                    // DownTIME.
                    liDisplayModePlay.Add( DispModePlay.TIME );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownTIME );
                    }
                }
                if( ( displaySupportInfo.voicePlay & (uint)RecorderOption.Worktype ) > 0 )
                {
                    liDisplayModePlay.Add( DispModePlay.Worktype );
                    if( useDown )
                    {
                        liDisplayModePlay.Add( DispModePlay.DownWorktype );
                    }
                }
            }
            // Bits not tested above are ignored, so they add nothing to the list.
            displayModePlayList = liDisplayModePlay.ToArray();
            // true only on this path, with a non-null array that may be empty.
            return true;
        }

        /// <summary>"録音中画面「表示項目」" 機能有効情報</summary>
        /// <param name="displayModeRecList">取得結果</param>
        /// <returns>処理結果 true:OK,false:NG</returns>
        public bool GetEnableDisplayModeRec( out DispModeRec[] displayModeRecList )
        {
            // Left null on every false return, just as in the play variant.
            displayModeRecList = null;

            if( this.voiceDispInfoInterface == null )
            {
                return false;
            }
            if( recorderInformationClass == null )
            {
                return false;
            }

            DisplaySupportInfo displaySupportInfo;
            // The same support query as the play list, but this list is built from the voiceRec
            // mask.
            ResultCode ret = recorderInformationClass.GetDisplaySupportInfo( out displaySupportInfo );

            if( ret != ResultCode.NoError )
            {
                return false;
            }
            List<DispModeRec> liDisplayModeRec = new List<DispModeRec>();
            // A zero mask again gives a single UnSupport entry.
            if( displaySupportInfo.voiceRec == 0 )
            {
                liDisplayModeRec.Add( DispModeRec.UnSupport );
            }
            else
            {
                // This mask has no direction bit. Each set bit adds exactly one mode, in the order
                // tested.
                if( ( displaySupportInfo.voiceRec & (uint)RecorderOption.LevelMeter ) > 0 )
                {
                    liDisplayModeRec.Add( DispModeRec.LevelMeter );
                }
                if( ( displaySupportInfo.voiceRec & (uint)RecorderOption.MemoryBar ) > 0 )
                {
                    liDisplayModeRec.Add( DispModeRec.MemoryBar );
                }
                if( ( displaySupportInfo.voiceRec & (uint)RecorderOption.RecordingTime ) > 0 )
                {
                    liDisplayModeRec.Add( DispModeRec.RecordingTime );
                }
                // This bit is tested as a literal value rather than through RecorderOption, and it
                // adds RemainingRecordingTime.
                if( ( displaySupportInfo.voiceRec & 0x0008u ) > 0 )
                {
                    liDisplayModeRec.Add( DispModeRec.RemainingRecordingTime );
                }
            }
            // A nonzero mask with none of the four tested bits gives an empty array and a true
            // return.
            displayModeRecList = liDisplayModeRec.ToArray();
            return true;
        }

        /// <summary>表示機能情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetVoiceDisplayInfo()
        {
            // パラメータ判定
            if( this.voiceDispInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            try
            {
                // Reset only. No Set or Flush follows in this method.
                this.voiceDispInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            return ResultCode.NoError;
        }
        /// <summary>タイマー録音情報取得</summary>
        /// <param name="timerRecord">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetTimerRecordingInfo( out TimerRecordingInfo timerRecord )
        {
            // Left null only when the timer interface is missing.
            timerRecord = null;

            if( this.timerRecordingInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            timerRecord = new TimerRecordingInfo();

            // err only affects the returned code. timerRecord is returned filled either way.
            Boolean err = false;

            // Version
            timerRecord.version = this.timerRecordingInfoInterface.Version;
            // NumOfTimerRecSetup
            timerRecord.maxTimer = this.timerRecordingInfoInterface.NumOfMaxTimerRecSetup;

            // One ushort counter is reused by all seven loops. Each loop is bounded by maxTimer,
            // read once from NumOfMaxTimerRecSetup.
            ushort i;

            List<OnOffSetting> liEnable = new List<OnOffSetting>();
            OnOffSetting enable;
            // As with alarms, each list is read in its own try, so a failure shortens only that
            // list. Example: with maxTimer 4, if get_RecordStopTime(2) throws, stopTimeList has 2
            // entries and the method returns GettingUnsuccessful with timerRecord still filled.
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // TimerRecEnable[]
                    enable = (OnOffSetting)this.timerRecordingInfoInterface[i];
                    liEnable.Add( enable );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            // ToArray runs after the try, so a shortened list is still stored.
            timerRecord.enableList = liEnable.ToArray();

            List<Schedule> liTimerSchedule = new List<Schedule>();
            Schedule schedule;
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // TimerRecSchedule[]
                    schedule = (Schedule)this.timerRecordingInfoInterface.get_TimerSchedule( i );
                    liTimerSchedule.Add( schedule );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            timerRecord.timerScheduleList = liTimerSchedule.ToArray();

            List<DateTime> liStartTime = new List<DateTime>();
            // dateTime is shared by the start-time and stop-time loops.
            DateTime dateTime;
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // RecordStartTime[]
                    dateTime = this.timerRecordingInfoInterface.get_RecordStartTime( i );
                    liStartTime.Add( dateTime );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            timerRecord.startTimeList = liStartTime.ToArray();

            List<DateTime> liStopTime = new List<DateTime>();
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // RecordStopTime[]
                    dateTime = this.timerRecordingInfoInterface.get_RecordStopTime( i );
                    liStopTime.Add( dateTime );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            timerRecord.stopTimeList = liStopTime.ToArray();

            List<RecMode> liRecMode = new List<RecMode>();
            RecMode mode;
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // RecordMode[]
                    mode = (RecMode)this.timerRecordingInfoInterface.get_RecordMode(i);
                    liRecMode.Add( mode );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            // Record modes are cast per slot to RecMode, the enum the voice recording setter uses.
            timerRecord.recordModeList = liRecMode.ToArray();

            List<RecSensitivity> liRecSensitivity = new List<RecSensitivity>();
            RecSensitivity sensitivity;
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // RecordSensitivity[]
                    sensitivity = (RecSensitivity)this.timerRecordingInfoInterface.get_RecordSensitivity(i);
                    liRecSensitivity.Add( sensitivity );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            timerRecord.recSensitivityList = liRecSensitivity.ToArray();

            List<DeviceVoiceFolderNo> liFolderNo = new List<DeviceVoiceFolderNo>();
            DeviceVoiceFolderNo folderNo;
            try
            {
                for( i = 0; i < timerRecord.maxTimer; i++ )
                {
                    // TimerRecFolderNo[]
                    folderNo = (DeviceVoiceFolderNo)this.timerRecordingInfoInterface.get_TimerRecFolderNo(i);
                    liFolderNo.Add( folderNo );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            timerRecord.folderNoList = liFolderNo.ToArray();

            // Set if any of the seven loops failed.
            if( err == true )
            {
                // SDKからのエラー応答
                return ResultCode.GettingUnsuccessful;
            }
            return ResultCode.NoError;
        }
        /// <summary>タイマー録音情報設定</summary>
        /// <param name="timerRecord">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetTimerRecordingInfo( TimerRecordingInfo timerRecord )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetTimerRecordingInfo( timerRecord, UpdateOption.Deferred );
        }

        /// <summary>タイマー録音情報設定</summary>
        /// <param name="timerRecord">設定情報</param>
        ///<param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetTimerRecordingInfo( TimerRecordingInfo timerRecord, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( timerRecord == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.timerRecordingInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetTimerRecordingInfoData( timerRecord );
            // The result of SetTimerRecordingInfoData is held until after the commit, and a failed
            // Set or Flush is reported first.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.timerRecordingInfoInterface.Set();

                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // The Immediate outcome combines the Set call and the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit. A failing flush returns BadTimingAtFlushing.
                try
                {
                    // フラッシュ
                    this.timerRecordingInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // The data result counts only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>タイマー録音情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetTimerRecordingInfo()
        {
            // パラメータ判定
            if( this.timerRecordingInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.timerRecordingInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            return ResultCode.NoError;
        }

        /// <summary>音楽再生情報取得</summary>
        /// <param name = "musicPlayback ">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetMusicPlaybackInfo( out MusicPlaybackInfo musicPlayback )
        {
            // Left null only when the music interface is missing.
            musicPlayback = null;

            if( this.musicPlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // The lengths of equalizerSettingList and wowParamList on the new object decide how
            // many indexed values are read below. The interface is not asked for a count.
            musicPlayback = new MusicPlaybackInfo();

            // Version
            musicPlayback.version = this.musicPlaybackInfoInterface.Version;
            // PlayMode
            if( this.musicPlaybackInfoInterface.PlayMode == (ushort)PlayMode.UnSupport )
            {
                // PlayMode uses the same ushort comparison as the voice getter before casting.
                musicPlayback.musicPlayMode = PlayMode.UnSupport;
            }
            else
            {
                musicPlayback.musicPlayMode = (PlayMode)this.musicPlaybackInfoInterface.PlayMode;
            }
            // RandomMode
            musicPlayback.randomMode = (OnOffSetting)this.musicPlaybackInfoInterface.RandomMode;
            // EqualizerMode
            musicPlayback.equalizerMode = (EqualizerMode)this.musicPlaybackInfoInterface.EqualizerMode;
            // EqualizerSetting
            // IOLDMMusicPlaybackInfo2で、このプロパティはパシーブアクセスを取っていますが
            // SDKからはインデックスを取る必要があるようです
            for( int i = 0; i < musicPlayback.equalizerSettingList.Length; i++ )
            {
                // The loop index is widened to uint for the indexer. A throw here is not caught
                // and leaves musicPlayback partly filled.
                musicPlayback.equalizerSettingList[i] = this.musicPlaybackInfoInterface[(uint)i];
            }
            // WowParameter[]
            for( int i = 0; i < musicPlayback.wowParamList.Length; i++ )
            {
                // WOW parameters are read by index and cast one at a time, again with no try.
                musicPlayback.wowParamList[i] = (WowParameter)this.musicPlaybackInfoInterface.get_WowParameter( (uint)i );
            }
            // EuphonySetting
            musicPlayback.euphony = (EuphonySetting)this.musicPlaybackInfoInterface.EuphonySetting;

            // Values come back as raw interface data cast to the music enums.
            return ResultCode.NoError;
        }

        /// <summary>音楽再生情報設定</summary>
        /// <param name = "musicPlayback ">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetMusicPlaybackInfo( MusicPlaybackInfo musicPlayback )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetMusicPlaybackInfo( musicPlayback, UpdateOption.Deferred );
        }

        /// <summary>音楽再生情報設定</summary>
        /// <param name = "musicPlayback ">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetMusicPlaybackInfo( MusicPlaybackInfo musicPlayback, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( musicPlayback == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.musicPlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetMusicPlaybackInfoData( musicPlayback );
            // The result of SetMusicPlaybackInfoData is held until the commit finishes.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.musicPlaybackInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence over the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush.
                try
                {
                    // フラッシュ
                    this.musicPlaybackInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // Reported only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>音楽再生情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetMusicPlaybackInfo()
        {
            // パラメータ判定
            if( this.musicPlaybackInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.musicPlaybackInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            return ResultCode.NoError;
        }

        /// <summary>音楽表示機能情報取得</summary>
        /// <param name="musicDisplay">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetMusicDisplayInfo( out MusicDisplayInfo musicDisplay )
        {
            // Left null only when the music display interface is missing.
            musicDisplay = null;

            if( this.musicDisplayInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // Music has only the play display mode, and it is read without any support list.
            musicDisplay = new MusicDisplayInfo();

            // Version
            musicDisplay.version = this.musicDisplayInfoInterface.Version;
            // DispModePlay
            musicDisplay.modePlay = (DispModePlay)this.musicDisplayInfoInterface.DispModePlay;

            // The returned mode is the raw byte cast to DispModePlay.
            return ResultCode.NoError;
        }

        /// <summary>音楽表示機能情報設定</summary>
        /// <param name="musicDisplay">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetMusicDisplayInfo( MusicDisplayInfo musicDisplay )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetMusicDisplayInfo( musicDisplay, UpdateOption.Deferred );
        }

        /// <summary>音楽表示機能情報設定</summary>
        /// <param name="musicDisplay">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetMusicDisplayInfo( MusicDisplayInfo musicDisplay, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( musicDisplay == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.musicDisplayInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetMusicDisplayInfoData( musicDisplay );
            // The mode is already in the interface. The option picks Set or Flush.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the write. An Immediate request without the Minoza object commits
                // nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.musicDisplayInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence over the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush.
                try
                {
                    // フラッシュ
                    this.musicDisplayInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // Reported only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>音楽表示機能情報設定処理</summary>
        /// <param name="musicDisplay">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetMusicDisplayInfoData( MusicDisplayInfo musicDisplay )
        {
            // 戻り値用
            Boolean err = false;

            // DispModePlay
            try
            {
                // Written without the membership check that SetVoiceDisplayInfoData applies to
                // voice modes.
                this.musicDisplayInfoInterface.DispModePlay = (byte)musicDisplay.modePlay;
            }
            catch( Exception )
            {
                err = true;
            }

            // 戻り値判定
            if( err )
            {
                // false only when the single property write threw.
                return false;
            }

            return true;
        }

        /// <summary>音楽表示機能情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetMusicDisplayInfo()
        {
            // パラメータ判定
            if( this.musicDisplayInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.musicDisplayInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            return ResultCode.NoError;
        }

        /// <summary>コメントテーブル情報取得</summary>
        /// <param name="commentTable">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetCommentTableInfo( out CommentTableInfo commentTable )
        {
            // Left null only when the comment interface is missing.
            commentTable = null;

            if( this.commentTableInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // err is set only by a failure inside the entry loop. The counts above are read
            // outside it.
            Boolean err = false;

            commentTable = new CommentTableInfo();

            // Version
            commentTable.version = this.commentTableInfoInterface.Version;
            // NumOfCommentList
            commentTable.maxComment = this.commentTableInfoInterface.NumOfMaxCommentList;
            // CommentSize
            commentTable.size = this.commentTableInfoInterface.CommentSize;
            // NumOfCommentEntry
            commentTable.commentEntry = this.commentTableInfoInterface.NumOfCommentEntry;
            // CommentEntry[]
            List<String> liComment = new List<string>();
            try
            {
                // Entries are read up to the smaller of maxComment and commentEntry. Example:
                // maxComment 10 and commentEntry 3 read three entries, while commentEntry 12 with
                // maxComment 10 reads ten.
                for( Int32 i = 0; i < commentTable.maxComment && i < commentTable.commentEntry; i++ )
                {
                    // The Int32 index is narrowed to ushort for the indexer.
                    String comment = this.commentTableInfoInterface[(ushort)i];
                    if( comment == null )
                    {
                        // A null entry becomes an empty string, so TrimEnd cannot throw and each
                        // entry still gets its own place in the list.
                        comment = "";
                    }
                    // Trailing white space is removed from every entry. Leading spaces are kept.
                    comment = comment.TrimEnd( null );
                    liComment.Add( comment );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            // Entries read before a failure are kept, and the result is then GettingUnsuccessful.
            commentTable.commentList = liComment.ToArray();

            if( err == true )
            {
                // SDKからのエラー応答
                return ResultCode.GettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>コメントテーブル情報設定</summary>
        /// <param name="commentTable">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetCommentTableInfo( CommentTableInfo commentTable )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetCommentTableInfo( commentTable, UpdateOption.Deferred );
        }

        /// <summary>コメントテーブル情報設定</summary>
        /// <param name="commentTable">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetCommentTableInfo( CommentTableInfo commentTable, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( commentTable == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.commentTableInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetCommentTableInfoData( commentTable );
            // The result of SetCommentTableInfoData is held until the commit finishes.
            if (option == UpdateOption.Immediate)
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if (this.minozaInterface == null)
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.commentTableInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence over the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush.
                try
                {
                    // フラッシュ
                    this.commentTableInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }

            // Reported only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>コメントテーブル情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetCommentTableInfo()
        {
            // パラメータ判定
            if( this.commentTableInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.commentTableInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            return ResultCode.NoError;
        }

        /// <summary>フォルダテンプレートテーブル情報取得</summary>
        /// <param name="folderTable">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetFolderTableInfo(out FolderTableInfo folderTable)
        {
            // Left null only when the folder interface is missing.
            folderTable = null;

            if (this.folderTableInfoInterface == null)
            {
                return ResultCode.NotConnectedToDevice;
            }
            // No try block in this getter. Any failing read reaches the caller.
            folderTable = new FolderTableInfo();

            // Version
            folderTable.version = this.folderTableInfoInterface.Version;
            // NumOfFolderNameTemplate
            folderTable.maxFolderNameTemplate = this.folderTableInfoInterface.NumOfMaxFolderNameTemplate;
            // FolderNameSize
            folderTable.folderNameSize = this.folderTableInfoInterface.FolderNameSize;
            // NumOfFolderTemplateEntry
            folderTable.folderTemplateEntry = this.folderTableInfoInterface.NumOfFolderTemplateEntry;
            // FolderTemplateEntry[]
            List<String> liFolderTable = new List<String>();
            // Unlike the comment table, this loop is bounded by folderTemplateEntry alone and has
            // no try. An indexer failure reaches the caller instead of returning
            // GettingUnsuccessful.
            for (UInt16 i = 0; i < folderTable.folderTemplateEntry; i++)
            {
                String folderName = this.folderTableInfoInterface[i];
                if (folderName == null)
                {
                    // A null entry becomes an empty string so the list keeps one entry per index.
                    folderName = "";
                }
                // Trailing white space is stripped, as for the other tables.
                folderName = folderName.TrimEnd(null);
                liFolderTable.Add(folderName);
            }
            folderTable.folderTemplateList = liFolderTable.ToArray();

            // Always NoError once the loop completes. This getter has no partial-failure result.
            return ResultCode.NoError;
        }

        /// <summary>フォルダテンプレートテーブル情報設定</summary>
        /// <param name="folderTable">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetFolderTableInfo(FolderTableInfo folderTable)
        {
            // Defaults to Deferred, which commits through Flush.
            return SetFolderTableInfo(folderTable, UpdateOption.Deferred);
        }
        /// <summary>フォルダテンプレートテーブル情報設定</summary>
        /// <param name="folderTable">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetFolderTableInfo(FolderTableInfo folderTable, UpdateOption option)
        {
            // パラメータの有効性を確認
            if (folderTable == null)
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if (this.folderTableInfoInterface == null)
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetFolderTableInfoData(folderTable);
            // The result of SetFolderTableInfoData is held until the commit finishes.
            if (option == UpdateOption.Immediate)
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if (this.minozaInterface == null)
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.folderTableInfoInterface.Set();
                }
                catch (Exception)
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence over the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush.
                try
                {
                    // フラッシュ
                    this.folderTableInfoInterface.Flush();
                }
                catch (Exception)
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }

            // Reported only after a successful flush.
            if (result == false)
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>フォルダテンプレートテーブル情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetFolderTableInfo()
        {
            // パラメータ判定
            if (this.folderTableInfoInterface == null)
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No Set or Flush follows in this method.
            try
            {
                // デバイスからの取得
                this.folderTableInfoInterface.Reset();
            }
            catch (Exception)
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            return ResultCode.NoError;
        }

        /// <summary>ジョブデータベース情報取得</summary>
        /// <param name="jobDataInfo">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetJobDatabaseInfo( out JobDatabaseInfo jobDataInfo )
        {
            // Left null only when the job database interface is missing.
            jobDataInfo = null;

            if( this.jobDatabaseInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // No try block. Any failing property read reaches the caller.
            jobDataInfo = new JobDatabaseInfo();

            // Version
            jobDataInfo.version = this.jobDatabaseInfoInterface.Version;
            // PriorityLevel
            jobDataInfo.priorityLevel = this.jobDatabaseInfoInterface.PriorityLevel;
            // AuthorIDNumber
            jobDataInfo.authorIDNumber = this.jobDatabaseInfoInterface.AuthorIDNumber;
            // WorkTypeIDNumber
            jobDataInfo.workTypeIDNumber = this.jobDatabaseInfoInterface.WorkTypeIDNumber;
            // WorkTypeIDSize
            jobDataInfo.workTypeIDSize = this.jobDatabaseInfoInterface.WorkTypeIDSize;
            // WorkTypeID
            if( this.jobDatabaseInfoInterface.WorkTypeID != null )
            {
                // WorkTypeID is read a second time here. Trailing white space is trimmed and null
                // becomes an empty string, the same handling as AuthorID in GetGeneralMenuInfo.
                jobDataInfo.workTypeID = this.jobDatabaseInfoInterface.WorkTypeID;
                if( jobDataInfo.workTypeID != null )
                {
                    jobDataInfo.workTypeID = jobDataInfo.workTypeID.TrimEnd( null );
                }
                else
                {
                    jobDataInfo.workTypeID = "";
                }
            }
            else
            {
                jobDataInfo.workTypeID = "";
            }

            // The numeric fields are copied unchanged from the interface.
            return ResultCode.NoError;
        }

        /// <summary>ジョブデータベース情報設定</summary>
        /// <param name="jobDataInfo">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetJobDatabaseInfo( JobDatabaseInfo jobDataInfo )
        {
            // Defaults to Deferred, which commits through Flush and raises the AuthorID
            // notification.
            return SetJobDatabaseInfo( jobDataInfo, UpdateOption.Deferred );
        }
        /// <summary>ジョブデータベース情報設定</summary>
        /// <param name="jobDataInfo">設定情報</param>
        ///<param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetJobDatabaseInfo( JobDatabaseInfo jobDataInfo, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( jobDataInfo == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.jobDatabaseInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetJobDatabaseInfoData( jobDataInfo );
            // The job fields are already in the interface. The option picks Set or Flush.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the writes. An Immediate request without the Minoza object commits
                // nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }
                try
                {
                    // 設定
                    this.jobDatabaseInfoInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // Immediate returns here, so the AuthorID notification below is raised only on the
                // deferred path.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit. A failing flush returns before any notification.
                try
                {
                    // フラッシュ
                    this.jobDatabaseInfoInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // フラッシュ後、AuthorIDは常に更新通知をあげる
            if( this.AuthorIDChangeNotify != null )
            {
                // Fires after a successful flush even when result is false, before the field
                // errors are reported.
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs( "" );
                this.AuthorIDChangeNotify( this, e );
            }

            // Field errors are returned after handlers have already run.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>ジョブデータベース情報設定処理</summary>
        /// <param name="jobDataInfo">設定情報</param>
        /// <returns>処理結果</returns>
        private bool SetJobDatabaseInfoData( JobDatabaseInfo jobDataInfo )
        {
            // 戻り値用
            Boolean err = false;

            // WorkTypeIDSize
            UInt16 workTypeIDSize = 0;

            // PriorityLevel
            try
            {
                // Numeric fields go in unchanged. Their ranges are left for the interface to
                // enforce.
                this.jobDatabaseInfoInterface.PriorityLevel = jobDataInfo.priorityLevel;
            }
            catch( Exception )
            {
                err = true;
            }

            // AuthorIDNumber
            try
            {
                // AuthorIDNumber is written here, and the caller raises AuthorIDChangeNotify after
                // a deferred flush.
                this.jobDatabaseInfoInterface.AuthorIDNumber = jobDataInfo.authorIDNumber;
            }
            catch( Exception )
            {
                err = true;
            }

            // WorkTypeIDNumber
            try
            {
                this.jobDatabaseInfoInterface.WorkTypeIDNumber = jobDataInfo.workTypeIDNumber;
            }
            catch( Exception )
            {
                err = true;
            }

            // The size limit is read from the interface at write time, not taken from
            // jobDataInfo.workTypeIDSize.
            workTypeIDSize = this.jobDatabaseInfoInterface.WorkTypeIDSize;

            // WorkTypeID
            Byte[] workTypeIDByte = Encoding.Default.GetBytes( jobDataInfo.workTypeID);
            // Length is measured in Encoding.Default bytes, so a multibyte character counts more
            // than once. Example: with a limit of 8, a string that encodes to 10 bytes sets err
            // and the property keeps its old value, while exactly 8 bytes is accepted.
            if( workTypeIDByte.Length > workTypeIDSize )
            {
                // チェック不正
                err = true;
            }
            else
            {
                try
                {
                    // Written as passed, untrimmed. Only the getter trims.
                    this.jobDatabaseInfoInterface.WorkTypeID = jobDataInfo.workTypeID;
                }
                catch( Exception )
                {
                    err = true;
                }
            }
            // 戻り値判定
            if( err )
            {
                // false when any field threw or the WorkTypeID was too long.
                return false;
            }
            return true;
        }

        /// <summary>ジョブデータベース情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetJobDatabaseInfo()
        {
            // パラメータ判定
            if( this.jobDatabaseInfoInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // The job database reset also drives the AuthorID notification below.
            try
            {
                // デバイスからの取得
                this.jobDatabaseInfoInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            // 初期化後、AuthorIDは常に更新通知をあげる
            if( this.AuthorIDChangeNotify != null )
            {
                // Fires only after a successful reset, with an empty string like the other
                // AuthorID notifications.
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs( "" );
                this.AuthorIDChangeNotify( this, e );
            }
            return ResultCode.NoError;
        }


        /// <summary>オーサーIDテーブル情報取得</summary>
        /// <param name="authorIDInfo">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetAuthorIDTable( out AuthorIDTable authorIDInfo )
        {
            // Left null only when the author table interface is missing.
            authorIDInfo = null;

            if( this.authorIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // err reflects only the entry loop. The counts are read before it without a try.
            Boolean err = false;

            authorIDInfo = new AuthorIDTable();
            // Version
            authorIDInfo.version = this.authorIDTableInterface.Version;
            // NumOfMaxAuthorID
            authorIDInfo.maxAuthorID = this.authorIDTableInterface.NumOfMaxAuthorID;
            // AuthorIDSize
            authorIDInfo.authorIDSize = this.authorIDTableInterface.AuthorIDSize;
            // NumOfAuthorEntry
            authorIDInfo.authorIDEntry = this.authorIDTableInterface.NumOfAuthorEntry;
            // AuthorEntry[]
            List<String> liAuthorID = new List<string>();
            try
            {
                // Bounded only by authorIDEntry, not by maxAuthorID, unlike the comment table
                // loop.
                for( Int32 i = 0; i < authorIDInfo.authorIDEntry; i++ )
                {
                    // The index is narrowed to ushort for the indexer.
                    String authorID = this.authorIDTableInterface[(ushort)i];
                    if( authorID == null )
                    {
                        authorID = "";
                    }
                    // A null entry was replaced by an empty string above, so this trim cannot
                    // throw.
                    authorID = authorID.TrimEnd( null );
                    liAuthorID.Add( authorID );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            // Entries read before a failure are kept, with GettingUnsuccessful as the result.
            authorIDInfo.authorIDList = liAuthorID.ToArray();

            if( err == true )
            {
                // SDKからのエラー応答
                return ResultCode.GettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>オーサーIDテーブル情報設定</summary>
        /// <param name="authorIDInfo">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAuthorIDTable( AuthorIDTable authorIDInfo )
        {
            // Defaults to Deferred, the only path that raises AuthorIDChangeNotify after a write.
            return SetAuthorIDTable( authorIDInfo, UpdateOption.Deferred );
        }
        /// <summary>オーサーIDテーブル情報設定</summary>
        /// <param name="authorIDInfo">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetAuthorIDTable( AuthorIDTable authorIDInfo, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( authorIDInfo == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.authorIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetAuthorIDTableData( authorIDInfo );
            // The result of SetAuthorIDTableData is held until after the commit.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }
                try
                {
                    // 設定
                    this.authorIDTableInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // Immediate ends here without any notification.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit. A failing flush returns before the notification.
                try
                {
                    // フラッシュ
                    this.authorIDTableInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // フラッシュ後、AuthorIDは常に更新通知をあげる
            if( this.AuthorIDChangeNotify != null )
            {
                // Fires after every successful deferred flush, regardless of result, with an empty
                // string.
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs( "" );
                this.AuthorIDChangeNotify( this, e );
            }

            // Field errors are returned only after handlers have run.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>オーサーIDテーブル情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetAuthorIDTable()
        {
            // パラメータ判定
            if( this.authorIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. A failure returns before the notification.
            try
            {
                // デバイスからの取得
                this.authorIDTableInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            // リセット後、AuthorIDは常に更新通知をあげる
            if( this.AuthorIDChangeNotify != null )
            {
                // Fires after every successful author table reset.
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs( "" );
                this.AuthorIDChangeNotify( this, e );
            }

            return ResultCode.NoError;
        }

        /// <summary>ワークタイプIDテーブル情報取得</summary>
        /// <param name="workTypeIDInfo">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetWorkTypeIDTable( out WorkTypeIDTable workTypeIDInfo )
        {
            // Left null only when the work type interface is missing.
            workTypeIDInfo = null;

            if( this.worktypeIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            Boolean err = false;

            workTypeIDInfo = new WorkTypeIDTable();
            // Version
            workTypeIDInfo.version = this.worktypeIDTableInterface.Version;
            // NumOfMaxWorktypeID
            workTypeIDInfo.maxWorkTypeID = this.worktypeIDTableInterface.NumOfMaxWorktypeID;
            // WorktypeIDSize
            workTypeIDInfo.workTypeIDSize = this.worktypeIDTableInterface.WorkTypeIDSize;
            // NumOfWorktypeEntry
            workTypeIDInfo.workTypeIDEntry = this.worktypeIDTableInterface.NumOfWorktypeIDEntry;
            // WorktypeEntry[]
            List<String> liWorkTypeID = new List<string>();
            try
            {
                // Bounded by workTypeIDEntry alone, and inside a try, so a failure returns
                // GettingUnsuccessful with the entries read so far.
                for( Int32 i = 0; i < workTypeIDInfo.workTypeIDEntry; i++ )
                {
                    String workType = this.worktypeIDTableInterface[(ushort)i];
                    if( workType == null )
                    {
                        workType = "";
                    }
                    // Null entries were turned into empty strings above. Trailing white space is
                    // stripped here.
                    workType = workType.TrimEnd( null );
                    liWorkTypeID.Add( workType );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            // The list is stored even when the loop ended early.
            workTypeIDInfo.workTypeIDList = liWorkTypeID.ToArray();

            if( err == true )
            {
                // SDKからのエラー応答
                return ResultCode.GettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>ワークタイプIDテーブル情報設定</summary>
        /// <param name="workTypeIDInfo">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetWorkTypeIDTable( WorkTypeIDTable workTypeIDInfo )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetWorkTypeIDTable( workTypeIDInfo, UpdateOption.Deferred );
        }
        /// <summary>ワークタイプIDテーブル情報設定</summary>
        /// <param name="workTypeIDInfo">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetWorkTypeIDTable( WorkTypeIDTable workTypeIDInfo, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( workTypeIDInfo == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.worktypeIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetWorkTypeIDTableData( workTypeIDInfo );
            // The result of SetWorkTypeIDTableData is held until the commit finishes.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }

                try
                {
                    // 設定
                    this.worktypeIDTableInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence over the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush. Unlike the author table, no notification follows.
                try
                {
                    // フラッシュ
                    this.worktypeIDTableInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // Reported only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>ワークタイプIDテーブル情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetWorkTypeIDTable()
        {
            // パラメータ判定
            if( this.worktypeIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Unlike the author table reset, no AuthorIDChangeNotify follows this reset.
            try
            {
                // デバイスからの取得
                this.worktypeIDTableInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }
            return ResultCode.NoError;
        }

        /// <summary>オプションアイテムIDテーブル情報取得</summary>
        /// <param name="optionItemInfo">取得結果</param>
        /// <returns>処理結果</returns>
        public ResultCode GetOptionItemIDTable( out OptionItemIDTable optionItemInfo )
        {
            // Left null only when the option item interface is missing.
            optionItemInfo = null;

            if( this.optionItemIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            bool err = false;

            optionItemInfo = new OptionItemIDTable();
            // Version
            optionItemInfo.version = this.optionItemIDTableInterface.Version;
            // NumOfMaxOptionItemID
            optionItemInfo.maxOptionItem = this.optionItemIDTableInterface.NumOfMaxOptionItemID;
            // OptionItemIDSize
            optionItemInfo.optionItemSize = this.optionItemIDTableInterface.OptionItemIDSize;
            // NumOfOptionItemEntry
            optionItemInfo.optionItemEntry = this.optionItemIDTableInterface.NumOfOptionItemEntry;
            // OptionItemEntry[]
            List<String> liOptionID = new List<string>();
            try
            {
                // Bounded by optionItemEntry alone, inside a try, like the work type loop.
                for( Int32 i = 0; i < optionItemInfo.optionItemEntry; i++ )
                {
                    String id = this.optionItemIDTableInterface[(ushort)i];
                    if( id == null )
                    {
                        id = "";
                    }
                    // Trailing white space is stripped after null entries were made empty.
                    id = id.TrimEnd( null );
                    liOptionID.Add( id );
                }
            }
            catch( Exception )
            {
                err = true;
            }
            // Entries read before a failure are kept.
            optionItemInfo.optionItemIDList = liOptionID.ToArray();

            if( err == true )
            {
                // SDKからのエラー応答
                return ResultCode.GettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>オプションアイテムIDテーブル情報設定</summary>
        /// <param name="optionItemInfo">設定情報</param>
        /// <returns>処理結果</returns>
        public ResultCode SetOptionItemIDTable( OptionItemIDTable optionItemInfo )
        {
            // Defaults to Deferred, which commits through Flush.
            return SetOptionItemIDTable( optionItemInfo, UpdateOption.Deferred );

        }
        /// <summary>オプションアイテムIDテーブル情報設定</summary>
        /// <param name="optionItemInfo">設定情報</param>
        /// <param name="option">更新オプション</param>
        /// <returns>処理結果</returns>
        public ResultCode SetOptionItemIDTable( OptionItemIDTable optionItemInfo, UpdateOption option )
        {
            // パラメータの有効性を確認
            if( optionItemInfo == null )
            {
                // The argument is checked before the interface.
                return ResultCode.NullReferenceError;
            }

            // インスタンスが取得できていなければ失敗
            if( this.optionItemIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }

            // パラメータ編集
            Boolean result = SetOptionItemIDTableData( optionItemInfo );
            // The result of SetOptionItemIDTableData is held until the commit finishes.
            if( option == UpdateOption.Immediate )
            {
                // Checked after the data call. An Immediate request without the Minoza object
                // commits nothing.
                if( this.minozaInterface == null )
                {
                    return ResultCode.NotConnectedToDevice;
                }
                try
                {
                    // 設定
                    this.optionItemIDTableInterface.Set();
                }
                catch( Exception )
                {
                    // SDKからのエラー応答(情報設定エラー）
                    return ResultCode.SettingUnsuccessful;
                }
                // A Set failure takes precedence over the data result.
                return (result) ? ResultCode.NoError : ResultCode.SettingUnsuccessful;
            }
            else
            {
                // Deferred commit through Flush.
                try
                {
                    // フラッシュ
                    this.optionItemIDTableInterface.Flush();
                }
                catch( Exception )
                {
                    // 不正なタイミング(デバイス動作中取得エラー等)
                    return ResultCode.BadTimingAtFlushing;
                }
            }
            // Reported only after a successful flush.
            if( result == false )
            {
                // 戻り値の判定
                // SDKからのエラー応答(情報設定エラー）
                return ResultCode.SettingUnsuccessful;
            }

            return ResultCode.NoError;
        }

        /// <summary>オプションアイテムIDテーブル情報初期化</summary>
        /// <returns>処理結果</returns>
        public ResultCode ResetOptionItemIDTable()
        {
            // パラメータ判定
            if( this.optionItemIDTableInterface == null )
            {
                return ResultCode.NotConnectedToDevice;
            }
            // Reset only. No notification follows.
            try
            {
                // デバイスからの取得
                this.optionItemIDTableInterface.Reset();
            }
            catch( Exception )
            {
                // SDKからのエラー応答
                return ResultCode.ErrorResponseFromSDK;
            }

            return ResultCode.NoError;
        }

        /// <summary>デバイスから切断時に使用する</summary>
        internal void Dispose()
        {
            // One try covers every release. If any ReleaseComObject throws, the later fields are
            // neither released nor set to null, and only a trace line is written.
            try
            {
                if( this.generalMenuInfoInterface != null )
                {
                    // Releases the wrapper for the general-menu interface passed to the
                    // constructor. Setting the field to null makes later calls report
                    // NotConnectedToDevice, and a second Dispose skips it.
                    Marshal.ReleaseComObject( this.generalMenuInfoInterface );
                    this.generalMenuInfoInterface = null;
                }
                if( this.alarmPlaybackInfoInterface != null )
                {
                    // The fourteen queried interfaces are released the same way. Each wrapper was
                    // created in GetInterface, and its raw pointer reference was already dropped
                    // there.
                    Marshal.ReleaseComObject( this.alarmPlaybackInfoInterface );
                    this.alarmPlaybackInfoInterface = null;
                }
                if( this.voiceGuidanceInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.voiceGuidanceInfoInterface );
                    this.voiceGuidanceInfoInterface = null;
                }
                if( this.voicePlaybackInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.voicePlaybackInfoInterface );
                    this.voicePlaybackInfoInterface = null;
                }
                if( this.voiceRecordInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.voiceRecordInfoInterface );
                    this.voiceRecordInfoInterface = null;
                }
                if( this.voiceDispInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.voiceDispInfoInterface );
                    this.voiceDispInfoInterface = null;
                }
                if( this.timerRecordingInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.timerRecordingInfoInterface );
                    this.timerRecordingInfoInterface = null;
                }
                if( this.musicPlaybackInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.musicPlaybackInfoInterface );
                    this.musicPlaybackInfoInterface = null;
                }
                if( this.musicDisplayInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.musicDisplayInfoInterface );
                    this.musicDisplayInfoInterface = null;
                }
                if( this.commentTableInfoInterface != null )
                {
                    // After this point the comment table methods report NotConnectedToDevice.
                    Marshal.ReleaseComObject( this.commentTableInfoInterface );
                    this.commentTableInfoInterface = null;
                }

                if( this.folderTableInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.folderTableInfoInterface );
                    this.folderTableInfoInterface = null;
                }

                if( this.jobDatabaseInfoInterface != null )
                {
                    Marshal.ReleaseComObject( this.jobDatabaseInfoInterface );
                    this.jobDatabaseInfoInterface = null;
                }
                if( this.authorIDTableInterface != null )
                {
                    Marshal.ReleaseComObject( this.authorIDTableInterface );
                    this.authorIDTableInterface = null;
                }
                if( this.worktypeIDTableInterface != null )
                {
                    Marshal.ReleaseComObject( this.worktypeIDTableInterface );
                    this.worktypeIDTableInterface = null;
                }
                if( this.optionItemIDTableInterface != null )
                {
                    // Last release. minozaInterface and recorderInformationClass are not touched
                    // by this method.
                    Marshal.ReleaseComObject( this.optionItemIDTableInterface );
                    this.optionItemIDTableInterface = null;
                }

            }
            catch( Exception )
            {
                // The exception itself is dropped, and only this fixed message reaches the trace
                // listeners.
                Trace.WriteLine( "ERR : Release Classic" );
            }

        }
    }
}
