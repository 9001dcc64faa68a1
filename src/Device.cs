using System;
using System.Windows.Forms;
using System.Text;
using System.Security.Permissions;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;

using DSS.DSSLogger;


namespace DSS.DeviceOperation
{
    //--------------------------------------------------------------------------
    // Deviceクラス
    //     操作クラスのFDSrcを上げるクラス
    //     操作クラスを解放処理もここで管理する。
    //     対象機種ではないデバイスの操作クラスもDevice Class
    //     にて作成する。
    //--------------------------------------------------------------------------
    public class Device
    {
        //************************
        //   定数・列挙子
        //************************
        #region 定数・列挙子

        // デバイスモード(保持データ用)
        private const uint DM_MODE_UK = 0x0000;
        /// <summary>
        /// These are bit flags OR-ed together in keepData.deviceMode, supportChangeMode and
        /// buttonNotifyMode, so they are tested with AND rather than compared. For example,
        /// composite mode stores 0x0001 | 0x0002 | 0x0004 | 0x0008 = 0x000F, and HID mode stores
        /// 0x0002 | 0x0004 = 0x0006.
        /// </summary>
        private const uint DM_MODE_MASS_STORAGE = 0x0001;
        private const uint DM_MODE_HID = 0x0002;
        private const uint DM_MODE_AUDIO = 0x0004;
        private const uint DM_MODE_COMPOSITE = 0x0008;
        /// <summary>
        /// SetMode and Reconnect OR this bit into deviceMode. It then makes GetModelName,
        /// GetAuthorID, SetAuthorID and the other guarded calls refuse work until SetCoreKeepData
        /// overwrites deviceMode during a rebuild, which drops the bit.
        /// </summary>
        private const uint DM_MODE_CHANGING = 0x0010;   // モード変更中（デバイスマネージャのモードにはないビット）

        // デバイスマネージャの動作モード値
        private const uint DMGR_MODE_MASS_STORAGE = 1;
        /// <summary>
        /// Unlike the DM_MODE_* bits, these are sequential values. SetCoreKeepData compares them
        /// for equality against dmDeviceInterface.Mode and translates each one into a combination
        /// of DM_MODE_* bits.
        /// </summary>
        private const uint DMGR_MODE_HID = 2;
        private const uint DMGR_MODE_AUDIO = 3;
        private const uint DMGR_MODE_COMPOSITE = 4;

        /// <summary>
        /// デバイスモード判定用ビット
        /// <remarks>
        /// GetMode の値（DM_MODE_*）およびデバイスイベント値（接続・切断した機能の DM_MODE_* ビット）と AND する
        /// </remarks>
        /// </summary>
        public enum DeviceMode : uint
        {
            /// <summary>該当なし</summary>
            NoSupport = DM_MODE_UK,
            /// <summary>マスストレージ（MSC）機能</summary>
            MessageOnly = DM_MODE_MASS_STORAGE,
            /// <summary>ストレージ以外の機能（イベント値と AND して 0 ならストレージのみ）</summary>
            StorageOnly = DM_MODE_HID | DM_MODE_AUDIO | DM_MODE_COMPOSITE,
            /// <summary>コンポジット（HID とストレージを同時に持つ）</summary>
            MsgStorage = DM_MODE_COMPOSITE,
            /// <summary>オーディオ機能（HID・オーディオ）</summary>
            MsgStorageAudio = DM_MODE_HID | DM_MODE_AUDIO,
            /// <summary>モード変更中</summary>
            SingleMode = DM_MODE_CHANGING,
        }

        #endregion

        //************************
        //    変数
        //************************
        #region 変数

        
        // クラス名称(ロード用)
        private const string CLASS_NAME = "Device";

        // AuthorIDの長さ(最大)
        private const uint AUTHORID_MAX_LEN = 16;

        // 作業待ち解放スレッドリスト
        private List<Thread> childReleaseThreadList = new List<Thread>();
        
        
        // デバイスマネージャが管理するデータ
        private weltaro.COLDMDevice dmDeviceInterface;
        

        // ストレージ用クラス
        private StorageDevice storageDevClass;

        // HID用クラス
        private HIDDevice hidDevClass;

        // Audio用クラス
        private AudioDevice audioDevClass;
        
        // その他データ
        private KeepDataClass   keepData;
        
        // 詳細機器種別
        private MinozaDeviceDetailType detailType;
        
        // 切断処理中フラグ
        private bool disconnectProcess = false;

        // オブジェクト排他クラス
        private ObjectExclusion objectexclusion = new ObjectExclusion();

        // 他スレッドからのメソッドをInvokeで処理させるコントロール
        private Control invokeControl;
        #endregion

        
        //************************
        // プロパティ
        //************************
        #region プロパティ

        /// <summary>
        /// DVRストレージクラスの取得
        /// <remarks>
        /// 操作クラスのため排他制御はクラス内で行っている。
        /// </remarks>
        /// </summary>
        public StorageDevice storageDev
        {
            // Once NotifyDisconnectProcess has set the flag, callers get null even though
            // storageDevClass may still hold an object until ClearStorageDevice runs. For that
            // reason every internal use below goes through this property and null-checks the
            // result.
            get
            {
                if (this.disconnectProcess == true)
                {
                    return (null);
                }
                return (this.storageDevClass);
            }
        }
        
        /// <summary>
        /// HIDクラスの取得
        /// <remarks>
        /// 操作クラスのため排他制御はクラス内で行っている。
        /// </remarks>
        /// </summary>
        public HIDDevice hidDev
        {
            // Same disconnect gate as storageDev. hidDevClass itself is only replaced or cleared
            // under lockHidDevice, but this getter reads it without taking that lock.
            get
            {
                if (this.disconnectProcess == true)
                {
                    return (null);
                }
                return (this.hidDevClass);

            }
        }

        /// <summary>
        /// Audioクラスの取得
        /// <remarks>
        /// 操作クラスのため排他制御はクラス内で行っている。
        /// </remarks>
        /// </summary>
        public AudioDevice audioDev
        {
            // Same disconnect gate as the other two accessors. The returned audio object may also
            // be null simply because CreateAudioClass could not obtain the audio interface.
            get
            {
                if (this.disconnectProcess == true)
                {
                    return (null);
                }
                return (this.audioDevClass);
            }
        }

        /// <summary>
        /// HIDクラスのアドバイスキンド
        /// <remarks>
        /// HID操作クラスがNULL以外なら
        /// 排他制御はクラス内で行っている。
        /// 仕様変更によりボタン通知は2つに分けていたボタン通知はWinForm向けと
        /// マイクロソフト向けは分ける必要はない。デバッグ、改修中につき
        /// 実運用中のコードに影響ないように旧仕様で実装
        /// </remarks>
        /// </summary>
        public HIDDevice.AdviseKind SelectAdviseKind
        {
            // Goes through hidDev, so the value is silently dropped when no HID object exists or a
            // disconnect has started. Nothing here remembers it for an HID object created later.
            set
            {
                if (this.hidDev != null)
                {
                    this.hidDev.SelectAdviseKind = value;
                }

            }
        }

        /// <summary>
        /// 一般機かのチェックプロパティ
        /// </summary>
        /// <returns>
        /// true : 一般機
        /// false : 一般機でない
        /// </returns>
        public bool IsGeneralDevice
        {
            // Only the two general-recorder detail types count. CheckDeviceDetailType assigns them
            // to ODI devices that have no system3 information, choosing New when the
            // folder-structure query succeeds and Old otherwise.
            get
            {
                if (this.detailType == MinozaDeviceDetailType.DvrGeneralOld ||
                    this.detailType == MinozaDeviceDetailType.DvrGeneralNew)
                {
                    return (true);
                }
                return (false);
            }
        }

        /// <summary>
        /// 詳細機器種別取得プロパティ
        /// </summary>
        /// <returns>
        /// 詳細機器種別
        /// </returns>
        public MinozaDeviceDetailType DeviceDetailType
        {
            // Holds whatever CheckDeviceDetailType last assigned. Branches that match nothing,
            // such as a foot switch with an unlisted product ID or an ODI device whose storage
            // objects are missing, leave the previous or default value in place.
            get
            {
                return this.detailType;
            }
        }

        #endregion

        #region バージョンアップ対応

        /// <summary>
        /// Reports on the reference count for this Device as a whole. That count is kept by
        /// ObjectExclusion and moved by IncrementRef and DecrementRef with DeviceObjectKind.Device.
        /// </summary>
        internal bool CanRemove()
        {
            return this.objectexclusion.CanRemove();
        }

        /// <summary>
        /// 参照カウンタのインクリメント
        /// </summary>
        /// <param name="objectkind">
        /// オブジェクトの種別
        /// </param>
        /// <returns>
        /// 設定後の参照カウンタ
        /// </returns>
        public int IncrementRef(DeviceObjectKind objectkind)
        {
            // The Device kind counts on objectexclusion. Each child kind takes that child's lock,
            // so the child cannot be cleared between the null check and the increment. A return of
            // 0 means nothing was counted, because the child was absent or the kind was
            // unrecognised.
            switch (objectkind)
            {
                case DeviceObjectKind.Device:
                    {
                        return (this.objectexclusion.IncrementRef());
                    }

                case DeviceObjectKind.Hid:
                    {
                        // ClearHidDevice takes this same lock to test CanRemove and dispose, so an
                        // increment either lands before disposal or finds the field already null.
                        lock (this.lockHidDevice)
                        {
                            if (this.hidDevClass != null)
                            {
                                return (this.hidDevClass.IncrementRef());
                            }
                        }
                    }
                    break;
                case DeviceObjectKind.Storage:
                    {
                        lock (this.lockStorageDevice)
                        {
                            if (this.storageDevClass != null)
                            {
                                return (this.storageDevClass.IncrementRef());
                            }
                        }
                    }
                    break;

                case DeviceObjectKind.Audio:
                    {
                        lock (this.lockAudioDevice)
                        {
                            if (this.audioDevClass != null)
                            {
                                return (this.audioDevClass.IncrementRef());
                            }
                        }
                    }
                    break;
            }
            // Reached for a missing child or an unhandled kind. Callers cannot tell this 0 apart
            // from a counter that really is 0.
            return (0);
        }

        /// <summary>
        /// 参照カウンタのデクリメント
        /// </summary>
        /// <param name="objectkind">
        /// オブジェクトの種別
        /// </param>
        /// <returns>
        /// 設定後の参照カウンタ
        /// </returns>
        public int DecrementRef(DeviceObjectKind objectkind)
        {
            // Mirror of IncrementRef with the same per-child locking. The Clear methods keep
            // polling a child's CanRemove before disposing it, so each successful increment needs
            // a matching decrement for that polling to end.
            switch (objectkind)
            {
                case DeviceObjectKind.Device:
                    {
                        return (this.objectexclusion.DecrementRef());
                    }
                	
                case DeviceObjectKind.Hid:
                    {
                        lock (this.lockHidDevice)
                        {
                            if (this.hidDevClass != null)
                            {
                                return (this.hidDevClass.DecrementRef());
                            }
                        }
                    }
                    break;
                case DeviceObjectKind.Storage:
                    {
                        lock (this.lockStorageDevice)
                        {
                            if (this.storageDevClass != null)
                            {
                                return (this.storageDevClass.DecrementRef());
                            }
                        }
                    }
                    break;

                case DeviceObjectKind.Audio:
                    {
                        lock (this.lockAudioDevice)
                        {
                            if (this.audioDevClass != null)
                            {
                                return (this.audioDevClass.DecrementRef());
                            }
                        }
                    }
                    break;

            }
            // Returned when the child is already gone. A decrement after the child's disposal
            // therefore has nothing to act on.
            return (0);
        }

        /// <summary>
        /// HIDクラスの解放処理
        /// </summary>
        private void ClearHidDevice()
        {
            this.LogDebug(CLASS_NAME, "ClearHidDevice", "[000] Start");
            // The loop retries every 10 ms until the HID object is either absent or removable. The
            // lock is held only for one check at a time, so other threads can finish their work
            // and decrement in between. Calling this again after a successful clear returns at
            // once through the null branch.
            while (true)
            {
                this.LogDebug(CLASS_NAME, "ClearHidDevice", "[001] トライ");
                
                lock (this.lockHidDevice)
                {
                    if (this.hidDevClass == null)
                    {
                        this.LogDebug(CLASS_NAME, "ClearHidDevice", "hidDevClassなし");
                        break;
                    }
                    if (this.hidDevClass.CanRemove() == true)
                    {
                        // Detaches the back-reference set in CreateHIDClass before disposing, then
                        // nulls the field while still under the lock. After this, IncrementRef for
                        // Hid returns 0.
                        this.hidDevClass.parentDevice = null;
                        this.hidDevClass.Dispose();
                        this.hidDevClass = null;
                        break;
                    }
                }
                // Sleeping outside the lock lets reference holders take lockHidDevice to
                // decrement.
                System.Threading.Thread.Sleep(10);
            }
            this.LogDebug(CLASS_NAME, "ClearHidDevice", "[999] End");
        }

        /// <summary>
        /// ストレージクラスの解放処理
        /// </summary>
        private void ClearStorageDevice()
        {
            this.LogDebug(CLASS_NAME, "ClearStorageDevice", "[000] Start");
            // Same poll-until-removable pattern as ClearHidDevice, using lockStorageDevice.
            // DeleteStorageInformation, SetMode, Reconnect, DeleteDeviceInfo and Dispose all go
            // through here.
            while (true)
            {
                this.LogDebug(CLASS_NAME, "ClearStorageDevice", "[001] トライ");

                lock (this.lockStorageDevice)
                {
                    if (this.storageDevClass == null)
                    {
                        this.LogDebug(CLASS_NAME, "ClearStorageDevice", "storageDevClassなし");
                        break;
                    }
                    if (this.storageDevClass.CanRemove() == true)
                    {
                        this.storageDevClass.parentDevice = null;
                        this.storageDevClass.Dispose();
                        this.storageDevClass = null;
                        break;
                    }
                }
                // Sleeping outside the lock lets threads still using the storage object take
                // lockStorageDevice to decrement.
                System.Threading.Thread.Sleep(10);
            }
            this.LogDebug(CLASS_NAME, "ClearStorageDevice", "[999] End");
        }

        /// <summary>
        /// Audioクラスの解放処理
        /// </summary>
        private void ClearAudioDevice()
        {
            this.LogDebug(CLASS_NAME, "ClearAudioDevice", "[000] Start");
            // Same pattern again, using lockAudioDevice. There is no parentDevice reset here
            // because CreateAudioClass never gives the audio object a back-reference.
            while (true)
            {
                this.LogDebug(CLASS_NAME, "ClearAudioDevice", "[001] トライ");

                lock (this.lockAudioDevice)
                {
                    if (this.audioDevClass == null)
                    {
                        this.LogDebug(CLASS_NAME, "ClearAudioDevice", "audioDevなし");
                        break;
                    }
                    if (this.audioDevClass.CanRemove() == true)
                    {
                        // Disposed and nulled under the lock, so ResetDirectrecIISetting, which
                        // takes the same lock, cannot run its LED calls in between.
                        this.audioDevClass.Dispose();
                        this.audioDevClass = null;
                        break;
                    }
                }
                System.Threading.Thread.Sleep(10);
            }
            this.LogDebug(CLASS_NAME, "ClearAudioDevice", "[999] End");
        }
        #endregion

        #region 通知コールバック

        // モード変更通知コールバック
        public delegate void DelegateModeChangeNotify(object sender, Device.ModeChangeEventArgs e);
        /// <summary>
        /// Raised by CreateDeviceInfo after a rebuild and by DeleteStorageInformation after the
        /// storage object is dropped. Both pass the current keepData.deviceMode.
        /// </summary>
        public event DelegateModeChangeNotify ModeChangeNotify = null;

        // AuthorID変更通知コールバック
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);
        /// <summary>
        /// Raised by OnChangeAuthorID, which both child classes call and which Flush also calls
        /// directly.
        /// </summary>
        public event DelegateAuthorIDChangeNotify AuthorIDChangeNotify = null;

        /// <summary>
        /// AuthorIDの保持とコールバックの実行
        /// <remarks>
        /// AuthorIDをなんらかの手段で設定できたら通知される
        /// このクラスで持つのは最後に設定されたAuthorIDをもつため
        /// CathcEventが処理を拾ったタイミングで通知するのよりは
        /// 早い段階で通知する
        /// </remarks>
        /// </summary>
        /// <param name="sender">
        /// 通知をしてきたオブジェクト
        /// </param>
        /// <param name="e">
        /// コールバック引数 : AuthorIDChangeEventArgsのインスタンス
        /// </param>
        private void OnChangeAuthorID(object sender, AuthorIDChangeEventArgs e)
        {
            // AuthorIDの保持
            this.keepData.authorID = e.authorID;

            // コントローラのインスタンスを取得
            DeviceController ctrl = DeviceController.GetNowInstance();
            // The AuthorID has already been cached before these checks. keepData therefore stays
            // current even when the event is suppressed because no controller exists or the
            // controller is ending.
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.endProcess == true)
            {
                return;
            }
            // Subscribers run on the caller's thread here, with no marshaling through
            // invokeControl.
            if (this.AuthorIDChangeNotify != null)
            {
                this.AuthorIDChangeNotify(this, e);
            }
        }

        // ボタンイベント通知コールバック
        public delegate void DelegateButtonEventNotify(object sender, ButtonEventArgs e);
        /// <summary>
        /// Subscribers receive only button presses that pass every filter in OnButtonEventNotify.
        /// </summary>
        public event DelegateButtonEventNotify ButtonEventNotify = null;
        /// <summary>
        /// Filters in this order: the controller must exist and not be ending; status notifications
        /// and unsupported events are dropped; for a Directrec device, the button's assigned
        /// function must not be None and the modifier keys are recorded; finally, the notify flag
        /// and mode mask must allow it.
        /// </summary>
        private void OnButtonEventNotify(object sender, ButtonEventArgs e)
        {
            // コントローラのインスタンスを取得
            DeviceController ctrl = DeviceController.GetNowInstance();
            if (ctrl == null)
            {
                return;
            }
            if (ctrl.endProcess == true)
            {
                return;
            }

            // ステータス通知は通知しない
            if (e.ButtonMessage == ButtonNotifyButtonKind.StatusNotify)
            {
                return;//ボタン押下以外
            }

            // 未サポートのイベントは通知しない
            if (e.EventType == ButtonNotifyEventKind.UnSupport)
            {
                return;
            }

            // Only Directrec devices have per-button function assignment and modifier capture.
            // Other device types go straight to the final gate.
            if (this.keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
            {
                // ボタンIDに変換
                ButtonID buttonId = this.GetButtonIdFromMessage(e.ButtonMessage);

                //デフォルトはアプリケーション
                DirectrecFunctionID function = DirectrecFunctionID.Application;

                //切断処理中は hidDev が NULL になるので通知しない
                HIDDevice hid = this.hidDev;
                // During disconnect the hidDev accessor returns null, so the press is dropped here
                // rather than looking up functions on an object being cleared.
                if (hid == null)
                {
                    return;
                }

                //機能が有効な場合に通知
                if (hid.directrecDev != null)
                {
                    // If directrecDev is null this lookup is skipped, and function keeps its
                    // default of Application, so the press is still forwarded.
                    hid.directrecDev.GetCurrentFunction(buttonId, out function);

                    if (function == DirectrecFunctionID.None)
                    {
                        //無効な場合は通知しない
                        return;
                    }
                }

                //Shiftおよびctrlのチェック
                System.Windows.Forms.Keys advKeyFlag = Keys.None;
                // Control.ModifierKeys reads the keyboard state when the event is handled, not
                // when the button was pressed. Because of the else-if, holding Shift and Ctrl
                // together records only Shift.
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    advKeyFlag |= Keys.Shift;
                }
                else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    advKeyFlag |= Keys.Control;
                }
                // Writes into the same args object that is then passed to ButtonEventNotify, so
                // subscribers see the modifiers.
                e.ModifierKeysInfo = advKeyFlag;

            }
            //ボタンイベントがサポートされていなかったら送らない。
            if (this.ButtonEventNotify != null && this.keepData.buttonNotify == true &&
                (this.keepData.buttonNotifyMode & this.keepData.deviceMode) > 0)
            {
               // The event is sent only when buttonNotify is on and buttonNotifyMode shares a bit
               // with the current deviceMode. With the default mask 0x0E, HID mode (0x06) gives
               // 0x06, so the press is sent, while pure storage mode (0x01) gives 0, so it is
               // dropped.
               this.ButtonEventNotify(this, e);
            }
        }

        //渡されたメッセージからボタンIDを返す
        private ButtonID GetButtonIdFromMessage(ButtonNotifyButtonKind message)
        {
            // Maps each listed button message one to one to a ButtonID, so for example ButtonFuncA
            // becomes CustomA. Any message without a case, including StatusNotify, stays
            // UnSupport.
            ButtonID idBuff = ButtonID.UnSupport;
            switch (message)
            {
                case ButtonNotifyButtonKind.ButtonStop:
                    {
                        idBuff = ButtonID.Stop;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonPlay:
                    {
                        idBuff = ButtonID.Play;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonRew:
                    {
                        idBuff = ButtonID.Rew;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonFF:
                    {
                        idBuff = ButtonID.FF;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonRec:
                    {
                        idBuff = ButtonID.Rec;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonNew:
                    {
                        idBuff = ButtonID.New;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonRev:
                    {
                        idBuff = ButtonID.Rev;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonVolumeDown:
                    {
                        idBuff = ButtonID.VolumeDown;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonVolumeUp:
                    {
                        idBuff = ButtonID.VolumeUp;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonFuncA:
                    {
                        idBuff = ButtonID.CustomA;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonFuncB:
                    {
                        idBuff = ButtonID.CustomB;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonFuncC:
                    {
                        idBuff = ButtonID.CustomC;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonMouseL:
                    {
                        idBuff = ButtonID.MouseL;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonMouseR:
                    {
                        idBuff = ButtonID.MouseR;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonFuncD:
                    {
                        idBuff = ButtonID.CustomD;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonFuncE:
                    {
                        idBuff = ButtonID.CustomE;
                        break;
                    }
                case ButtonNotifyButtonKind.ButtonInsert:
                    {
                        idBuff = ButtonID.Insert;
                        break;
                    }
            }
            return (idBuff);
        }
        #endregion

        #region コンストラクタ・デストラクタ

        //オブジェクトの排他制御用
        private object lockHidDevice = new object();
        private object lockStorageDevice = new object();
        private object lockAudioDevice = new object();
        /// <summary>
        /// lockDispose2 serialises ClearDevice, which releases the COM object and disposes
        /// invokeControl.
        /// </summary>
        private object lockDispose2 = new object();
        /// <summary>
        /// lockDispose is shared by Dispose and DeleteStorageInformation, so dropping storage
        /// information cannot interleave with a full teardown.
        /// </summary>
        private object lockDispose = new object();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceInfo">
        /// VID,PID等を持つデバイスインターフェイスデータ
        /// </param>
        public Device(weltaro.COLDMDevice deviceInfo)
        {
            //イベントを通知するControlをbackグラウンドスレッドから呼ぶ
            this.invokeControl = new Control();
            // Creating the handle on the constructing thread gives that thread ownership of the
            // Control. InvokeRequired is then true on other threads, which is what lets
            // DeleteStorageInformation and Dispose marshal work back to it; a Control without a
            // handle reports InvokeRequired as false.
            this.invokeControl.CreateControl();

            //デバイス情報
            this.dmDeviceInterface = deviceInfo;

            // オブジェクトの初期化・作成
            this.CreateStorageClass();
            // Storage and HID must exist before SetKeepData, because ODI detection, model name,
            // AuthorID and detail type read them. Audio comes last because its support flags
            // depend on keepData.deviceType and detailType, both set by SetKeepData.
            this.CreateHIDClass();
            this.SetKeepData();
            this.CreateAudioClass();
            // detailType is only known after SetKeepData, so this check must come after it.
            // ChangeDirectrecIISettingForODMS disables device-side volume control;
            // ResetDirectrecIISetting restores it at teardown.
            if (this.DeviceDetailType == MinozaDeviceDetailType.DrDirectrecII)
            {
                this.ChangeDirectrecIISettingForODMS();
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// ファームアップ等のためデバイスを再生成するメソッド
        /// </summary>
        /// <param name="deviceInfo">
        /// 使用中のデバイスインターフェイスデータ
        /// </param>
        /// <param name="audioDeviceReset">
        /// true : 音声デバイスを再取得する
        /// false : しない
        /// </param>
        /// <param name="deviceType">
        /// デバイスイベント値
        /// </param>
        public void ResetDeviceInfo(weltaro.COLDMDevice deviceInfo,
            bool audioDeviceReset, uint deviceType)
        {
            // Rebuilds only when deletion succeeded, which here means deviceInfo was not null.
            // Otherwise the existing children and keep data stay untouched.
            if (this.DeleteDeviceInfo(deviceInfo, audioDeviceReset, deviceType) == true)
            {
                this.CreateDeviceInfo(deviceInfo, audioDeviceReset, deviceType);
            }
        }

        /// <summary>
        /// ファームアップ等のためデバイスを削除するメソッド
        /// </summary>
        /// <param name="deviceInfo">
        /// 使用中のデバイスインターフェイスデータ
        /// </param>
        /// <param name="audioDeviceReset">
        /// true : 音声デバイスを再取得する
        /// false : しない
        /// </param>
        /// <param name="deviceType">
        /// デバイスイベント値
        /// </param>
        /// <returns>
        /// true : 削除成功
        /// false : 使われてないなどの理由で削除失敗
        /// </returns>
        public bool DeleteDeviceInfo(weltaro.COLDMDevice deviceInfo,
            bool audioDeviceReset, uint deviceType)
        {
            // A null interface returns before anything is cleared, so the caller keeps the old
            // objects.
            if (deviceInfo == null)
            {
                return (false);
            }
            // The new interface is stored before clearing. The Clear methods work only on the
            // child objects, while the later Create calls query functions from this new interface.
            this.dmDeviceInterface = deviceInfo;

            this.ClearStorageDevice();
            this.ClearHidDevice();
            this.ClearAudioDevice();

            // Clearing the remembered names makes GetFixMicrophone and GetFixSpeaker report the
            // value as not set, so GetMicrophone and GetSpeaker fall back to the controller's
            // unmatched lists.
            if (audioDeviceReset == true)
            {
                this.keepData.microphoneName = "";
                this.keepData.speakerName  = "";
            }
            // Polls every 10 ms, with no timeout, until every thread registered through
            // AddChildReleaseThread has removed itself through RemoveChildReleaseThread.
            while (this.childReleaseThreadList.Count != 0)
            {
                Thread.Sleep(10);
            }
            return (true);
        }

        /// <summary>
        /// デバイスを再生成するメソッド
        /// </summary>
        /// <param name="deviceInfo">
        /// 使用中のデバイスインターフェイスデータ
        /// </param>
        /// <param name="audioDeviceReset">
        /// true : 音声デバイスを再取得する
        /// false : しない
        /// </param>
        /// <param name="deviceType">
        /// デバイスイベント値
        /// </param>
        public void CreateDeviceInfo(weltaro.COLDMDevice deviceInfo,
            bool audioDeviceReset, uint deviceType)
        {
            //オブジェクトを再初期化・再作成
            this.CreateStorageClass();
            // Same creation order as the constructor. SetCoreKeepData reuses the existing
            // keepData, so fields it does not write (microphone and speaker names, button-notify
            // settings, authorID) survive, while deviceMode is rewritten, which drops
            // DM_MODE_CHANGING.
            this.CreateHIDClass();
            this.SetKeepData();
            this.CreateAudioClass();

            // For HID or composite mode, SetCoreKeepData has just set both match flags to false.
            // Without an audio reset they are forced back to true, so the names kept from before
            // the rebuild are returned again by GetFixMicrophone and GetFixSpeaker.
            if (audioDeviceReset != true)
            {
                this.keepData.micMatchCondition = true;
                this.keepData.speakerMatchCondition = true;
            }


            DeviceController ctrl = DeviceController.GetNowInstance();
            // Raised with the freshly computed deviceMode and the caller's deviceType,
            // synchronously and with no Invoke marshaling, unlike DeleteStorageInformation.
            if (this.ModeChangeNotify != null)
            {
                if (ctrl != null &&
                    ctrl.endProcess == false)
                {
                    Device.ModeChangeEventArgs e = new ModeChangeEventArgs(this.keepData.deviceMode, deviceType);
                    this.ModeChangeNotify(this, e);
                }
            }

        }

        /// <summary>
        /// ストレージ情報が削除された時の処理（BaseからデバイスのFormatインタフェイスを受け取った場合のみ呼ぶ)
        /// 通常のファームアップなどの再アタッチではDeleteStorageInformationを通して通知される
        /// </summary>
        public void DeleteStorageInformation()
        {
            //外部からのアクセスはロックする

            lock (this.lockDispose)
            {
                //削除処理
                this.keepData.deviceMode &= ~(DM_MODE_MASS_STORAGE);

                // The storage bit is removed even when there is no storage object, for example
                // 0x000F becomes 0x000E. The clear and the notification happen only when there was
                // an object.
                if (this.storageDevClass == null)
                {
                    return;
                }
                this.ClearStorageDevice();

                DeviceController ctrl = DeviceController.GetNowInstance();
                if (this.ModeChangeNotify != null)
                {
                    if (ctrl != null &&
                        ctrl.endProcess == false)
                    {
                        // The event carries 0 as its device event value, unlike CreateDeviceInfo,
                        // which passes its caller's value.
                        MethodInvoker invoker = null;
                        Device.ModeChangeEventArgs e = new ModeChangeEventArgs(this.keepData.deviceMode, 0);

                        //マルチスレッドから非同期でうるさく呼ばれる状況であっても、
                        //コントロールにInvokeを行いGUI処理は必ずコントロールで行うために
                        //このようなパターンにした
                        if (this.invokeControl != null && this.invokeControl.InvokeRequired == true)
                        {
                            try
                            {
                                // Exceptions thrown by subscribers are swallowed inside the
                                // delegate, so a failing handler does not surface through the
                                // control's message loop.
                                invoker = delegate()
                                {
                                    try
                                    {
                                        this.ModeChangeNotify(this, e);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                };
                                IAsyncResult ar = this.invokeControl.BeginInvoke(invoker);
                                // Waits at most 1000 ms for the handler. If it times out, the
                                // method returns and releases lockDispose while the handler may
                                // still run later on the control's thread.
                                ar.AsyncWaitHandle.WaitOne(1000, false);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            // Runs directly when already on the control's thread, or when the
                            // control has no handle and InvokeRequired is false.
                            this.ModeChangeNotify(this, e);
                        }
                    }
                }
            }
        }
        #endregion

        #region キープデータの格納

        /// <summary>
        /// KeepData に各デバイス情報を取得し格納し保持する
        /// </summary>
        private void SetKeepData()
        {
            // Does nothing without an interface. Otherwise each step reads what the previous one
            // stored: the core data sets deviceType and deviceMode, the mode step may promote the
            // type and sets modelName, and the Directrec and detail-type steps both read type and
            // modelName.
            if (this.dmDeviceInterface == null)
            {
                return;
            }
            this.SetCoreKeepData();
            this.SetModeKeepData();
            this.SetDirectrecSupportInfo();
            this.CheckDeviceDetailType();
        }

        /// <summary>
        /// 使用デバイスの基本情報をKeepDataに格納する
        /// </summary>
        private void SetCoreKeepData()
        {
            // keepData is created once and reused on every rebuild, which is why fields not
            // rewritten below carry over between rebuilds.
            if (this.keepData == null)
            {
                this.keepData = new KeepDataClass();
            }
            if (this.keepData == null)
            {
                return;
            }
            // These values are copied from the device manager once per build. Getters such as
            // GetVenderID and GetSerialNumber return these copies rather than querying again.
            this.keepData.deviceHandle = this.dmDeviceInterface.DeviceHandle;
            if (this.dmDeviceInterface.Product != null)
            {
                // TrimEnd drops trailing padding from the product string. A null product becomes
                // an empty string, so later comparisons such as the one in IsCommunicationEnable
                // do not meet null.
                this.keepData.productName = this.dmDeviceInterface.Product.TrimEnd();
            }
            else
            {
                this.keepData.productName = "";
            }

            this.keepData.venderID = this.dmDeviceInterface.VenderID;
            this.keepData.productID = this.dmDeviceInterface.ProductID;
            this.keepData.supportMode = (uint)this.dmDeviceInterface.SupportMode;
            this.keepData.deviceType = (DeviceTypeKind)this.dmDeviceInterface.DeviceType;
            this.keepData.serialNumber = this.dmDeviceInterface.SerialNumber;
            this.keepData.mainVersion = this.dmDeviceInterface.Version;
            this.keepData.subVersion = this.dmDeviceInterface.VersionSub;


            // Translates the manager's mode number into bits. For example, 2 (HID) gives
            // deviceMode 0x06 and supportChangeMode 0x02, and 4 (composite) gives 0x0F and 0x08.
            // HID and composite also set both match flags to false. An unrecognised mode gives
            // DM_MODE_UK and leaves supportChangeMode as it was.
            if (this.dmDeviceInterface.Mode == DMGR_MODE_MASS_STORAGE)
            {
                this.keepData.deviceMode = DM_MODE_MASS_STORAGE;
                this.keepData.supportChangeMode = DM_MODE_MASS_STORAGE;
            }
            else if (this.dmDeviceInterface.Mode == DMGR_MODE_HID)
            {
                this.keepData.deviceMode = DM_MODE_HID | DM_MODE_AUDIO;
                this.keepData.supportChangeMode = DM_MODE_HID;
                
                this.keepData.micMatchCondition = false;
                this.keepData.speakerMatchCondition = false;
            }
            else if (this.dmDeviceInterface.Mode == DMGR_MODE_AUDIO)
            {
                this.keepData.deviceMode = DM_MODE_AUDIO;
                this.keepData.supportChangeMode = DM_MODE_AUDIO;
            }
            else if (this.dmDeviceInterface.Mode == DMGR_MODE_COMPOSITE)
            {
                this.keepData.deviceMode = DM_MODE_MASS_STORAGE | DM_MODE_HID | DM_MODE_AUDIO | DM_MODE_COMPOSITE;
                this.keepData.supportChangeMode = DM_MODE_COMPOSITE;

                this.keepData.micMatchCondition = false;
                this.keepData.speakerMatchCondition = false;
            }
            else
            {
                // With deviceMode 0, every mode test fails, so GetEventDeviceType returns 0 and
                // button events are never forwarded.
                this.keepData.deviceMode = DM_MODE_UK;
            }

        }

        /// <summary>
        /// 使用デバイス情報のうちモード変更後も是非とも取得したい情報を
        /// 取得し、KeepDataに格納する
        /// </summary>
        private void SetModeKeepData()
        {
            // Runs after SetCoreKeepData, so deviceType and deviceMode reflect the current build
            // and the storage and HID objects already exist.
            if (this.keepData == null)
            {
                return;
            }
            //機器種別が不明な場合で、ストレージの情報が有ったらODIとみなす
            if (this.keepData.deviceType == DeviceTypeKind.NotMinoza)
            {
                // A device reported as NotMinoza is promoted to MinozaODI when the storage object
                // carries an ODI sub-object, or, in the next test, when HID or audio bits are set.
                // In HID mode (0x06), for example, it becomes ODI even with no storage.
                if ((this.storageDev != null) &&
                    (this.storageDev.odiDev != null))
                {
                    //ストレージ情報がNULL以外ならODIとする  モードを見るのではなくODIオブジェクトで判断
                    //ストレージなし、Double Devで問題発生
                    this.keepData.deviceType = DeviceTypeKind.MinozaODI;

                }
                // This test overrides the storage check. Any device whose mode includes HID or
                // audio is promoted.
                if ((this.keepData.deviceMode & (DM_MODE_HID | DM_MODE_AUDIO)) > 0)
                {
                    this.keepData.deviceType = DeviceTypeKind.MinozaODI;
                }
            }

            //型番を取得し設定
            this.keepData.modelName = this.GetModelName();

            //AuthorIDを取得し設定
            string authorID = this.GetAuthorID();
            // An empty read keeps the cached AuthorID. A value set earlier by an event or a
            // previous read therefore survives a rebuild during which the device could not be
            // read.
            if (authorID != "")
            {
                this.keepData.authorID = authorID;
            }

            //機器種別がODIの場合は製造元から製品IDを分けて取得する
            if (this.keepData.deviceType == DeviceTypeKind.MinozaODI)
            {
                // Only ODI devices get the split product IDs and the supportChangeMode refinement.
                this.KeepMinozaDeviceData();
            }
        }

        /// <summary>
        /// 主に、ボタンIDによってサポートの有無が異なる
        /// ダイレクトレックの機能サポート情報を取得し
        /// KeepDataにセットする。
        /// </summary>
        private void SetDirectrecSupportInfo()
        {
            // Builds the Directrec support flags from the model name and hands them to the
            // Directrec sub-object.
            if (this.keepData == null)
            {
                return;
            }
            //未接続の場合のためのチェック
            if (this.keepData.deviceType != DeviceTypeKind.MinozaDirectrec)
            {
                return;
            }
            SupportDirectrecFunction supportFunc = SupportDirectrecFunction.None;

            // The two model names in the outer test get no optional functions at all. Every other
            // Directrec model gets beep volume, volume control and power mode, and all of them
            // except the single name in the inner test also get trackball settings.
            if (this.keepData.modelName != "DR-1000" && this.keepData.modelName != "DR-2000")
            {
                supportFunc |= SupportDirectrecFunction.BeepVolumeSetting;
                supportFunc |= SupportDirectrecFunction.VolumeControl;
                supportFunc |= SupportDirectrecFunction.PowerMode;
                if (this.keepData.modelName != "DR-2100")
                {
                    supportFunc |= SupportDirectrecFunction.TrackBallSetting;
                }
            }

            //Create中はhidDevがNULLのこともあるので良しとする
            if (this.hidDev != null &&
                this.hidDev.directrecDev != null)
            {
                // If the HID object or its Directrec sub-object is missing, the computed flags are
                // dropped rather than stored anywhere.
                this.hidDev.directrecDev.SupportFunction = supportFunc;
            }
        }
        /// <summary>
        /// ODMS選択時、無効機能を制御する
        /// </summary>
        private void ChangeDirectrecIISettingForODMS()
        {
            // Guards on detailType again, so a call before CheckDeviceDetailType has assigned the
            // type does nothing.
            if (this.DeviceDetailType != MinozaDeviceDetailType.DrDirectrecII)
            {
                return ;
            }

            if (this.hidDev.directrecDev != null)
            {
                // Turns off device-side volume control. ResetDirectrecIISetting later calls
                // ResetVolumeControl to restore it.
                this.hidDev.directrecDev.DisableVolumeControl();
            }
        }

        /// <summary>
        /// ダイレクトレックⅡの設定をリセットする
        /// </summary>
        private void ResetDirectrecIISetting()
        {
            // Skipped once a disconnect has started, because audioDev and hidDev return null by
            // then and the device may no longer respond.
            if (this.disconnectProcess == true)
            {
                return;
            }

            if (this.DeviceDetailType != MinozaDeviceDetailType.DrDirectrecII)
            {
                return;
            }
            this.LogInfo(CLASS_NAME, "ResetDirectrecIISetting", "DirectrecII設定のリセット処理を開始");
            if (this.audioDev != null)
            {
                // Turns both LEDs off and hands LED control back to the device. This runs under
                // the audio lock, so ClearAudioDevice cannot dispose the object between these
                // calls.
                lock (this.lockAudioDevice)
                {
                    this.audioDev.SetDrRecLED(DrLEDColor.Red, DrLEDSwitchStatus.Off);
                    this.audioDev.SetDrInsertLED(DrLEDSwitchStatus.Off);
                    this.audioDev.SetLEDControlMode(LEDControlMode.Device);
                }
            }
            if (this.hidDev.directrecDev != null)
            {
                // Restores the volume control that ChangeDirectrecIISettingForODMS disabled, under
                // the HID lock.
                lock (this.lockHidDevice)
                {
                    this.hidDev.directrecDev.ResetVolumeControl();
                }
            }
            this.LogInfo(CLASS_NAME, "ResetDirectrecIISetting", "DirectrecII設定のリセット処理を終了");
        }
        /// <summary>
        /// キープデータをもとに詳細機器種別を設定する
        /// </summary>
        private void CheckDeviceDetailType()
        {
            //未接続の場合のためのチェック
            if (this.keepData == null)
            {
                // Assigns detailType by device type. ODI devices are classified from the storage
                // objects, Directrec devices by model name, foot switches by product ID, and
                // NotMinoza devices by model name.
                return;
            }
            //型番を取得
            string modelName = this.keepData.modelName;
            //未知デバイスなどの場合、型番がNullになる場合があるための対応
            if (string.IsNullOrEmpty(modelName))
            {
                // Falls back to the public GetModelName overload, which re-reads the device and
                // then tries the cached name. The cached name is empty here, so the result may
                // still be empty.
                this.GetModelName(out modelName);
            }

            // For ODI devices, if the recorder or system information is not ready, the method
            // returns without changing detailType.
            if (this.keepData.deviceType == DeviceTypeKind.MinozaODI)
            {
                //ストレージクラスが準備できていない場合は
                //処理をしない
                if (this.storageDev == null || this.storageDev.odiDev == null
                    || this.storageDev.odiDev.recorderInfo == null
                    || this.storageDev.odiDev.systemInfo == null)
                {
                    return;
                }

                //システム３情報クラスの取得チェック
                if (this.storageDev.odiDev.systemInfo.system3Info != null)
                {
                    // The presence of system3 information alone marks a dictation model.
                    // CreateAudioClass then grants that model its mic-sense and LED flags.
                    this.detailType = MinozaDeviceDetailType.DvrDictationModel;
                    return;
                }

                //フォルダ/ファイルの情報の取得
                RecorderFolderStructure folderInfo = null;
                // A successful folder-structure read with a non-null result means GeneralNew. Any
                // failure, including a null result, means GeneralOld, and either one makes
                // IsGeneralDevice true.
                ResultCode resultCode = this.storageDev.odiDev.recorderInfo.GetRecorderFolderStructure(out folderInfo);
                if (resultCode == ResultCode.MINOZA_SUCCESS &&
                    folderInfo != null)
                {
                    this.detailType = MinozaDeviceDetailType.DvrGeneralNew;
                }
                else
                {
                    this.detailType = MinozaDeviceDetailType.DvrGeneralOld;
                }
                return;

            }
            else if (this.keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
            {
                //ダイレクトレックの場合で型番が「DR-1000」「DR-2000」の場合（旧ダイレクトレック）
                if (modelName == "DR-1000" || modelName == "DR-2000")             
                {
                    // Matches the same two model names that SetDirectrecSupportInfo denies
                    // optional functions to. Every other Directrec model, including an empty name,
                    // is treated as DirectrecII.
                    this.detailType = MinozaDeviceDetailType.DrOldDirectrec;
                }
                //それ以外はダイレクトレックⅡとする
                else
                {
                    this.detailType = MinozaDeviceDetailType.DrDirectrecII;
                }
            }
            else if (this.keepData.deviceType == DeviceTypeKind.MinozaFootSwitch)
            {
                //フットスイッチの場合
                if(this.keepData.productID == 0x0218)
                {
                    //ProductIDが0x0218の場合 フットスイッチ ３ペダル
                    this.detailType = MinozaDeviceDetailType.FsThreePedal;
                }
                else if(this.keepData.productID == 0x025f)
                {
                    //ProductIDが0x025fの場合 フットスイッチ ４ペダル
                    this.detailType = MinozaDeviceDetailType.FsFourPedal;
                }
                else if(this.keepData.productID == 0x026e)
                {
                    //ProductIDが0x026eの場合 ３ボタン
                    this.detailType = MinozaDeviceDetailType.HcThreeButtons;
                }
            }
            else if (this.keepData.deviceType == DeviceTypeKind.NotMinoza)
            {
                //ストレージ情報よりモデル名がリムーバブルドライブの場合
                if (this.keepData.modelName == "Removable Drive")
                {
                    // This compares keepData.modelName, not the local modelName that may have been
                    // filled by the fallback above. A NotMinoza device is therefore classified
                    // only from the cached name.
                    this.detailType = MinozaDeviceDetailType.RemovableDrive;
                }
                else
                {
                    //対象機種ではないのでAPIも使用できない
                    this.detailType = MinozaDeviceDetailType.NoneOdiDevice;
                }
            }
        }

        /// <summary>
        /// 一般機のデバイス設定を初期化する処理
        /// <remarks>
        /// ODMGから呼び出される処理
        /// このときにFSWが接続されていると
        /// モードは取得できてしまうためモードで判断したらNG
        /// オブジェクトがまだ生成されていない状態のため
        /// IO経由でオブジェクトの存在をチェック→無いことを確認
        /// </remarks>
        /// </summary>
        public void ResetDeviceSettingForFileDownloader()
        {
            //HID設定初期化処理
            if (this.hidDev != null)
            {
                // Goes through hidDev, so nothing is stopped during disconnect or without an HID
                // object. The DirectrecII reset that follows has its own disconnect check.
                this.hidDev.StopButtonNotification();
            }
            //ダイレクトレックⅡの場合、設定をリセットする
            if (this.DeviceDetailType == MinozaDeviceDetailType.DrDirectrecII)
            {
                this.ResetDirectrecIISetting();
            }
        }
      


        /// <summary>
        /// 機器種別がDVRの場合にデバイスデータを取得する
        /// </summary>
        private void KeepMinozaDeviceData()
        {
            // supportChangeMode is refined from supportMode. For example, 0x0F contains the
            // composite bit and gives STORAGE|COMPOSITE = 0x09, while 0x07 has all three basic
            // bits and gives STORAGE|HID = 0x03. Anything else keeps the value SetCoreKeepData
            // chose.
            uint supportMode = DM_MODE_MASS_STORAGE | DM_MODE_AUDIO | DM_MODE_HID;
            if ((this.keepData.supportMode & DM_MODE_COMPOSITE) > 0)
            {
                this.keepData.supportChangeMode = DM_MODE_MASS_STORAGE |
                    DM_MODE_COMPOSITE;
            }
            else if ((this.keepData.supportMode & supportMode) == supportMode)
            {
                this.keepData.supportChangeMode = DM_MODE_MASS_STORAGE | DM_MODE_HID;
            }

            bool getProductOK = false;

            if (this.storageDev != null && 
                this.storageDev.odiDev != null &&
                this.storageDev.odiDev.recorderInfo != null)
            {
                RecorderCoreInfo coreInfo = null;
                // A successful core-info read fills both product IDs and the save-button setting,
                // overriding whatever the fallback below would have set.
                ResultCode resultCode = this.storageDev.odiDev.recorderInfo.GetRecorderCoreInfo(out coreInfo);
                if (resultCode == ResultCode.MINOZA_SUCCESS)
                {
                    this.keepData.productID1 = coreInfo.productIDMain;
                    this.keepData.productID2 = coreInfo.productIDSub;
                    this.keepData.saveButton = coreInfo.saveButton;

                    // supportUSB replaces supportChangeMode only when it is neither the ODI
                    // unsupported marker nor 0, so the mode-derived value stays otherwise.
                    if (coreInfo.supportUSB != ODIDevice.ODI_UNSUPPORT_USHORT_VALUE && coreInfo.supportUSB != 0)
                    {
                        this.keepData.supportChangeMode = coreInfo.supportUSB;
                    }
                    getProductOK = true;
                }
            }

            if (getProductOK == false)
            {
                // Without core info, the USB product ID is filed as the HID ID when the audio bit
                // is set and an HID object exists, otherwise as the storage ID when the storage
                // bit is set and a storage object exists. Otherwise both IDs are left as they
                // were.
                if (((this.keepData.deviceMode & DM_MODE_AUDIO) == DM_MODE_AUDIO) && (this.hidDev != null))
                {
                    this.keepData.productID2 = this.keepData.productID;
                }
                else if (((this.keepData.deviceMode & DM_MODE_MASS_STORAGE) == DM_MODE_MASS_STORAGE) && (this.storageDev != null))
                {
                    this.keepData.productID1 = this.keepData.productID;
                }
            }
        }
        #endregion

        #region オブジェクトの初期化・作成
        /// <summary>
        /// ストレージクラスの生成
        /// </summary>
        private void CreateStorageClass()
        {
            // Each interface follows the same pattern. QueryFunctionInterface returns a raw
            // pointer carrying a reference, GetObjectForIUnknown wraps it in a runtime-callable
            // wrapper, and Marshal.Release drops the raw reference so only the wrapper holds the
            // object.
            IntPtr interfacePtr = System.IntPtr.Zero;
            bool resultCode = false;
            weltaro.IOLDMStorageOperation opedev = null;

            //IOLDMStoraegOperationインターフェイスの取得
            resultCode = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMStorageOperation, out interfacePtr);
            // A failed query leaves opedev null, and then no storage object is created.
            if ((resultCode == true) && (interfacePtr != System.IntPtr.Zero))
            {
                opedev = (weltaro.IOLDMStorageOperation)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            //IOLDMDVRConfigurationインターフェイスの取得
            weltaro.IOLDMDVRConfiguration3 conf = null;
            // The storage object is created only when both this configuration interface and the
            // operation interface were obtained.
            resultCode = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMDVRConfiguration3, out interfacePtr);
            if ((resultCode == true) && (interfacePtr != System.IntPtr.Zero))
            {
                conf = (weltaro.IOLDMDVRConfiguration3)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            //IOLDMMinozaDeviceInfo2インターフェイスの取得(IOLDMDVRConfiguration2より)
            if (conf != null && opedev != null)
            {
                weltaro.IOLDMMinozaDeviceInfo2 minozaDevInfo = null;
                try
                {
                    // If the device-info query hands back a zero pointer, the method returns and
                    // no storage object is created. If the query throws, the storage object is
                    // still created, but with a null device-info interface.
                    conf.QueryMinozaDeviceInfoEx(ref DeviceManagerID.IID_IOLDMMinozaDeviceInfo2, out interfacePtr);
                    if (interfacePtr == System.IntPtr.Zero)
                    {
                        return;
                    }
                    minozaDevInfo = (weltaro.IOLDMMinozaDeviceInfo2)Marshal.GetObjectForIUnknown(interfacePtr);
                    Marshal.Release(interfacePtr);
                }
                catch (Exception)
                {
                    minozaDevInfo = null;
                }
                // parentDevice gives the child a way back to this Device; ClearStorageDevice
                // clears it. The AuthorID handler attached next routes the child's changes into
                // OnChangeAuthorID.
                this.storageDevClass = new StorageDevice(opedev, conf, minozaDevInfo);
                this.storageDevClass.parentDevice = this;

                //AuthorID変更通知オブジェクトを生成
                this.storageDev.AuthorIDChangeNotify += new StorageDevice.DelegateAuthorIDChangeNotify(this.OnChangeAuthorID);
            }
        }

        /// <summary>
        /// DVRのメモリの内容をデバイスに書き込む
        /// </summary>
        /// <returns></returns>
        public bool Flush()
        {
            // Works only for ODI storage devices. Any other device returns false before any
            // interface is queried.
            if (this.storageDev == null || this.storageDev.odiDev == null)
            {
                return (false);
            }

            IntPtr interfacePtr = System.IntPtr.Zero;
            bool resultCode = false;

            //IOLDMDVRConfiguration2インターフェイスの取得
            weltaro.IOLDMDVRConfiguration2 conf = null;
            // Obtains a separate Configuration2 interface for this call, rather than reusing the
            // Configuration3 given to the storage object.
            resultCode = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMDVRConfiguration2, out interfacePtr);

            weltaro.IOLDMMinozaDeviceInfo2 minozaDevInfo = null;

            if (resultCode == false || interfacePtr == System.IntPtr.Zero)
            {
                return (false);
            }

            conf = (weltaro.IOLDMDVRConfiguration2)Marshal.GetObjectForIUnknown(interfacePtr);
            Marshal.Release(interfacePtr);
            if (conf == null)
            {
                return (false);
            }

            //IOLDMMinozaDeviceInfo2インターフェイスの取得(IOLDMDVRConfiguration2より)
            try
            {
                conf.QueryMinozaDeviceInfoEx(ref DeviceManagerID.IID_IOLDMMinozaDeviceInfo2, out interfacePtr);
                if (interfacePtr == System.IntPtr.Zero)
                {
                    return (false);
                }
                minozaDevInfo = (weltaro.IOLDMMinozaDeviceInfo2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
                // Any exception from the query or from Flush returns false, and in that case the
                // AuthorID cache and the media state below are left untouched.
                minozaDevInfo.Flush();
            }
            catch (Exception)
            {
                return (false);
            }

            // After a successful flush, the cached AuthorID is replaced with an empty string and
            // subscribers are told it changed. A later GetAuthorID call reads the device again to
            // refill the cache.
            AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs("");
            this.OnChangeAuthorID(this, e);

            if (this.storageDev != null)
            {
                // storageDev is read again here because it can turn null if a disconnect began
                // during the flush.
                this.storageDev.AllSetChangeActiveMedia();
            }

            return (true);
        }

        /// <summary>
        /// HIDクラスの生成
        /// </summary>
        private void CreateHIDClass()
        {
            // The HID object depends only on the HID operation interface. The Directrec
            // configuration is optional, and the HID object is created even when conf stays null.
            IntPtr interfacePtr = IntPtr.Zero;
            bool resultCode = false;
            weltaro.IOLDMHIDOperation opedev = null;

            //IOLDMHIDOperationインターフェイスの取得
            resultCode = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMHIDOperation, out interfacePtr);
            if ((resultCode == true) && (interfacePtr != System.IntPtr.Zero))
            {
                opedev = (weltaro.IOLDMHIDOperation)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }
            // デバイスクラスの取得込んではみたが
            // デバイスクラスが作成出来無い場合の対処法が無い為、
            // デバイスクラスなしでエラー通知する
            if (opedev != null)
            {
                weltaro.IOLDMDirectrecConfiguration3 conf = null;
                // conf is null for devices without Directrec configuration. The HID object's
                // directrecDev is then what most Directrec code paths here check for null.
                resultCode = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMDirectrecConfiguration3, out interfacePtr);
                if ((resultCode == true) && (interfacePtr != System.IntPtr.Zero))
                {
                    conf = (weltaro.IOLDMDirectrecConfiguration3)Marshal.GetObjectForIUnknown(interfacePtr);
                    Marshal.Release(interfacePtr);
                }
                // Assigned under lockHidDevice, the same lock IncrementRef, DecrementRef and
                // ClearHidDevice use on this field.
                lock (this.lockHidDevice)
                {
                    this.hidDevClass = new HIDDevice(opedev, conf);
                    this.hidDevClass.parentDevice = this;
                }
                // The AuthorID handler is attached through the field directly, so it is wired even
                // during a disconnect.
                if (this.hidDevClass != null)
                {
                    //AuthorID変更通知オブジェクトを生成
                    hidDevClass.AuthorIDChangeNotify += new HIDDevice.DelegateAuthorIDChangeNotify(this.OnChangeAuthorID);
                }
            }
            // The button handler is attached through hidDev, so it is skipped when no HID object
            // was created or a disconnect is in progress.
            if (this.hidDev != null)
            {
                //ボタンイベント通知オブジェクトを生成
                hidDevClass.ButtonEventNotify += new HIDDevice.DelegateButtonEventNotification(this.OnButtonEventNotify);
            }
        }

        /// <summary>
        /// Audioクラスの生成
        /// </summary>
        private void CreateAudioClass()
        {
            // The support flags depend on keepData and detailType, which is why this runs after
            // SetKeepData.
            IntPtr interfacePtr = System.IntPtr.Zero;
            bool resultCode = false;
            
            // A DirectrecII device ends with MicSenseDefault, MicSenseVoiceRecog, LEDCtrlMode and
            // DrLedStatus, and any other Directrec device with MicSenseDefault only. An ODI
            // dictation model gets MicSenseDefault, LEDCtrlMode and DvrLedStatus, and every other
            // device gets None.
            SupportAudioFunction supportAudio = SupportAudioFunction.None;

            // 機材毎のサポート機能を定義
            if (null != keepData)
            {
                if (keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
                {
                    // Directrecはデフォルトのマイクセンスをサポート
                    supportAudio = supportAudio | SupportAudioFunction.MicSenseDefault ;

                    if (this.detailType == MinozaDeviceDetailType.DrDirectrecII)
                    {
                        // ダイレクトレックⅡは音声認識マイクセンス、LED制御、LEDステータスに対応
                        supportAudio = supportAudio | SupportAudioFunction.MicSenseVoiceRecog;
                        supportAudio = supportAudio | SupportAudioFunction.LEDCtrlMode;
                        supportAudio = supportAudio | SupportAudioFunction.DrLedStatus;
                    }
                }
                else
                    if (keepData.deviceType == DeviceTypeKind.MinozaODI &&
                        detailType == MinozaDeviceDetailType.DvrDictationModel)
                    {//ディクテーションモデルのみ
                        supportAudio = supportAudio | SupportAudioFunction.MicSenseDefault;
                        supportAudio = supportAudio | SupportAudioFunction.LEDCtrlMode;
                        supportAudio = supportAudio | SupportAudioFunction.DvrLedStatus;
                    }
            };

            //IOLDMAudioControl2インターフェイスの取得
            weltaro.IOLDMAudioControl2 opedev = null;
            // Without the audio control interface no audio object is created, so audioDev stays
            // null and the LED reset in ResetDirectrecIISetting is skipped.
            resultCode = GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMAudioControl2, out interfacePtr);
            if ((resultCode == true) && (interfacePtr != System.IntPtr.Zero))
            {
                opedev = (weltaro.IOLDMAudioControl2)Marshal.GetObjectForIUnknown(interfacePtr);
                Marshal.Release(interfacePtr);
            }

            if (opedev != null)
            {
                lock (this.lockAudioDevice)
                {
                    // The audio object receives the device type and the flags computed above, and
                    // is assigned under lockAudioDevice.
                    this.audioDevClass = new AudioDevice(opedev, this.keepData.deviceType, supportAudio);
                }
            }
        }

        /// <summary>
        /// SDKからインターフェイスを取得
        /// </summary>
        /// <param name="id">
        /// インターフェイスID
        /// </param>
        /// <param name="ptr">
        /// 取得したインターフェイスポインタ
        /// </param>
        /// <returns>
        /// true : 取得成功
        /// false : 取得失敗
        /// </returns>
        private bool GetInterfaceFromSDK(Guid id, out IntPtr ptr)
        {
            // ptr is zeroed up front so every failure path hands back IntPtr.Zero. A missing
            // interface object or any exception from the query becomes false, and on success the
            // caller owns the reference and must release it.
            ptr = IntPtr.Zero;
            if (this.dmDeviceInterface == null)
            {
                return (false);
            }
            try
            {
                this.dmDeviceInterface.QueryFunctionInterface(ref id, out ptr);
                if (ptr == System.IntPtr.Zero)
                {
                    return (false);
                }
                return (true);
            }
            catch (Exception)
            {
                ptr = System.IntPtr.Zero;
                return (false);
            }
        }
        #endregion

        #region Informationメソッド

        /// <summary>
        /// 型番の取得メソッド
        /// </summary>
        /// <returns>
        /// 型番
        /// </returns>
        private string GetModelName()
        {
            // Returns an empty string while a mode change or disconnect is in progress. Otherwise
            // ODI devices use the recorder's model name, and any device falls back to the trimmed
            // product string; any exception, including a null keepData, also gives an empty
            // string.
            string getModelName = "";

            try
            {
                if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0 ||
                    this.disconnectProcess == true)
                {
                    return (getModelName);
                }

                if (this.keepData.deviceType == DeviceTypeKind.MinozaODI)
                {
                    if (this.storageDev != null)
                    {
                        if ((this.storageDev.odiDev != null) &&
                            (this.storageDev.odiDev.recorderInfo != null))
                        {
                            string wkStr = "";
                            ResultCode resultCode = this.storageDev.odiDev.recorderInfo.GetModelName(out wkStr);
                            if (resultCode == ResultCode.MINOZA_SUCCESS)
                            {
                                getModelName = wkStr;
                            }
                        }
                    }
                }
                // This fallback covers non-ODI devices and ODI devices whose recorder query
                // failed.
                if (getModelName == "" && this.dmDeviceInterface != null &&
                    this.dmDeviceInterface.Product != null)
                {
                    getModelName = this.dmDeviceInterface.Product;
                    if (getModelName != null)
                    {
                        getModelName = getModelName.TrimEnd();
                    }
                    else
                    {
                        getModelName = "";
                    }
                }

                // The ODI name is trimmed here too. Both sources therefore return names without
                // trailing padding.
                getModelName = getModelName.TrimEnd();
            }
            catch (Exception)
            {
                getModelName = "";
            }
            return (getModelName);
        }

        /// <summary>
        /// AutherIDの取得メソッド
        /// </summary>
        /// <returns>
        /// AutherID
        /// </returns>
        private string GetAuthorID()
        {
            // ODI and NotMinoza devices read the AuthorID from storage, and Directrec devices from
            // the HID Directrec sub-object. Other types, a mode change or a disconnect all give an
            // empty string, which callers treat as "not read".
            string authorID = "";
            string readAuthID = "";
            ResultCode resultCode = ResultCode.ERR_GENERAL_UNEXPECTED;

            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0 ||
                this.disconnectProcess == true)
            {
                return (authorID);
            }
            if (this.keepData.deviceType == DeviceTypeKind.MinozaODI ||
                this.keepData.deviceType == DeviceTypeKind.NotMinoza)
            {
                if (this.storageDev != null)
                {
                    resultCode = this.storageDev.GetAuthorID(out readAuthID);
                    if (resultCode == ResultCode.MINOZA_SUCCESS)
                    {
                       authorID = readAuthID;
                    }
                }
            }
            else if (this.keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
            {
                if (this.hidDev != null &&
                    this.hidDev.directrecDev != null)
                {
                    resultCode = this.hidDev.directrecDev.GetAuthorID(out readAuthID);
                    if (resultCode == ResultCode.MINOZA_SUCCESS)
                    {
                       authorID = readAuthID;
                    }
                }
            }
            // Trailing padding is removed so cached and freshly read values compare equal in
            // GetAuthorID(out).
            if (authorID != "")
            {
                authorID = authorID.TrimEnd();
            }
            return (authorID);
        }

        /// <summary>
        /// AuthorIDの名称をデバイスに伝えるメソッド
        /// <remarks>
        /// ファイル等の情報が書き込まれる可能性があるため排他制御必須
        /// </remarks>
        /// </summary>
        /// <param name="authorID">
        /// AuthorIDの名称
        /// </param>
        /// <param name="flush">
        /// true  : Flush する
        /// false : flushしない
        /// </param>
        /// <returns>
        /// 処理結果
        /// </returns>
        private ResultCode SetAuthorIDToDevice(string authorID, bool flush)
        {
            // Checks run in order: length first, then the mode-change and disconnect state, then
            // the device type. An ODI or NotMinoza device with no storage object keeps the initial
            // ERR_GENERAL_UNEXPECTED.
            ResultCode resultCode = ResultCode.ERR_GENERAL_UNEXPECTED;

            if (CheckAuthorID(authorID) == false)
            {
                return (ResultCode.ERR_INVALID_ARG_RANGE);
            }
            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0 ||
                this.disconnectProcess == true)
            {
                return (ResultCode.ERR_GENERAL_UNEXPECTED);
            }

            if (this.keepData.deviceType == DeviceTypeKind.MinozaODI ||
                this.keepData.deviceType == DeviceTypeKind.NotMinoza)
            {
                if (this.storageDev != null)
                {
                    resultCode = this.storageDev.SetAuthorID(authorID, flush);
                }
            }
            else if (this.keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
            {
                if (this.hidDev != null && this.hidDev.directrecDev != null)
                {
                    // The flush flag is passed only on the storage path; the Directrec path has no
                    // such argument.
                    resultCode = this.hidDev.directrecDev.SetAuthorID(authorID);
                }
            }
            else
            {
                //通常考えられないのでメモリカードが使われる前に
                //デバイスから外されたので処理を止める。
                resultCode = ResultCode.ERR_NON_COMPATIBLE_DEVICE;
            }
            return (resultCode);
        }

        /// <summary>
        /// 切断処理中フラグ
        /// <remarks>
        /// Deviceの切断処理でこれが呼び出された時点で、
        /// チェックする可能性のあるプロパティおよび
        /// メソッドがダメになるようにしたほうがよい
        /// Getが呼ばれていい関数なのでDisconnにしておく
        /// </remarks>
        /// </summary>
        internal void NotifyDisconnectProcess()
        {
            // One-way switch. Nothing in this class resets it, so from here on the accessors
            // return null and the guarded API calls return ERR_INFO_DEVICE_ALREADY_CHANGED.
            this.disconnectProcess = true;
        }
        #endregion

        #region staticメソッド
        //byte数の最大がmaxLengthのAuthorIDが正しいか調べる
        public static bool CheckAuthorID(string authorID, int maxLength)
        {
            // Counts bytes, not characters, using Encoding.Default, so a character that encodes to
            // two bytes uses two of the allowed bytes. Null, empty or over-length input returns
            // false; for example a 3-byte string passes a maxLength of 16.
            if (null == authorID)
            {
                return (false);
            }

            byte[] authorIDBuff = System.Text.Encoding.Default.GetBytes(authorID);
            if (authorIDBuff.Length == 0 || authorIDBuff.Length > maxLength)
            {
                return (false);
            }

            return (true);
        }
        //byte数の最大が16のAuthorIDが正しいか調べる
        public static bool CheckAuthorID(string authorID)
        {
            // Same check with the fixed limit AUTHORID_MAX_LEN of 16 bytes. SetAuthorIDToDevice
            // uses this overload before any device access.
            if (null == authorID)
            {
                return (false);
            }

            byte[] authorIDBuff = System.Text.Encoding.Default.GetBytes(authorID);
            if (authorIDBuff.Length == 0 ||
                authorIDBuff.Length > AUTHORID_MAX_LEN)
            {
                return (false);
            }

            return (true);
        }
        #endregion

        #region エミュレーション
        /// <summary>
        /// 製品ID ODIストレージの取得 
        /// <remarks>
        /// 保持している製品IDを返す。
        /// </remarks>
        /// </summary>
        public uint GetODIStorageProductID()
        {
            // productID1 is filled by KeepMinozaDeviceData for ODI devices. It stays 0 when
            // neither the core info nor the fallback supplied it.
            return (this.keepData.productID1);
        }

        /// <summary>
        /// 製品ID ODIHIDの取得 
        /// <remarks>
        /// 保持している製品IDを返す。
        /// </remarks>
        /// </summary>
        public uint GetODIHIDProductID()
        {
            // productID2 comes from the recorder core info, or from the USB product ID when the
            // device is in audio mode with an HID object.
            return (this.keepData.productID2);
        }
        #endregion

        #region API
        #region デバイス情報

        /// <summary>
        /// ベンダーIDの取得  
        /// <remarks>
        /// ベンダーID（USB-IDフォーマット）を取得
        /// </remarks>
        /// </summary>
        public uint GetVenderID()
        {
            // Returned from the copy made in SetCoreKeepData, not read live from the device.
            return (this.keepData.venderID);
        }

        /// <summary>
        /// 製品IDの取得  
        /// <remarks>
        /// 製品ID（USB-IDフォーマット）を取得
        /// </remarks>
        /// </summary>
        public uint GetProductID()
        {
            // Returns the USB product ID from the current build. This is distinct from productID1
            // and productID2, which are split per function for ODI devices.
            return (this.keepData.productID);
        }

        /// <summary>
        /// デバイスハンドルの取得
        /// </summary>
        public uint GetDeviceHandle()
        {
            // The handle is copied from the manager on each build, so it reflects the interface
            // passed to the last rebuild.
            return (this.keepData.deviceHandle);
        }

        /// <summary>
        /// ボタンイベント送信設定
        /// <remarks>
        /// ボタンイベントの取得状態を設定
        /// </remarks>
        /// </summary>
        /// <param name="sendEvent">
        /// true : 送信
        /// false : しない
        /// </param>
        /// <param name="sendMode">
        /// DM_MODE_MASS_STORAGE
        /// DM_MODE_AUDIO
        /// DM_MODE_HID
        /// </param>
        public void SetButtonEventControl(bool sendEvent, uint sendMode)
        {
            // These two values are the final gate in OnButtonEventNotify. sendMode is AND-ed with
            // the current deviceMode, so for example 0x01 allows events only in storage or
            // composite modes.
            this.keepData.buttonNotify = sendEvent;
            this.keepData.buttonNotifyMode = sendMode;
            // The CHANGING bit is not a real mode, so it is stripped. For example, 0x16 is stored
            // as 0x06.
            if ((this.keepData.buttonNotifyMode & DM_MODE_CHANGING) > 0)
            {
                //モード変更中のビットが設定されているので不正な値なのでビットを消す
                //無視する場合はエラーを返す必要がある
                this.keepData.buttonNotifyMode &= ~DM_MODE_CHANGING;
            }
        }
        #endregion

        #region デバイスモード
        #region 取得・設定
        /// <summary>
        /// サポートする動作モードの取得  
        /// <remarks>
        /// デバイスがサポートしている動作モードを取得
        /// DM_MODE_MASS_STORAGE(不可)
        /// DM_MODE_AUDIO
        /// DM_MODE_HID(不可)
        /// DM_MODE_COMPOSITE
        /// </remarks>
        /// </summary>
        public ResultCode GetSupportSetMode(out uint supportSetMode)
        {
            // Returns the modes the device can be switched to, as derived in SetCoreKeepData and
            // refined by KeepMinozaDeviceData. SetMode and Reconnect test their requests against
            // this value.
            supportSetMode = this.keepData.supportChangeMode;
            return (ResultCode.MINOZA_SUCCESS);
        }

        /// <summary>
        /// サポートする動作モードの取得  
        /// <remarks>
        /// デバイスがサポートしている動作モードを取得（遷移可能なだけではない）
        /// DM_MODE_MASS_STORAGE
        /// DM_MODE_STORAGE_CONF
        /// DM_MODE_STORAGE_EDIT_CMD
        /// DM_MODE_FIRMWAARE_UPDATE
        /// DM_MODE_AUDIO
        /// DM_MODE_HID
        /// DM_MODE_COMPOSITE
        /// </remarks>
        /// </summary>
        public ResultCode GetSupportMode(out uint supportMode)
        {
            // Raw support bits copied from the device manager, not the derived switchable set.
            supportMode = this.keepData.supportMode;

            return (ResultCode.MINOZA_SUCCESS);

        }

        /// <summary>
        /// 動作モードの取得    
        /// <remarks>※非推奨関数、今後は機能別の
        /// IDM_IOLDMAudioConfiguration
        /// IDM_IOLDMAudioControl
        /// IDM_IOLDMStorageOperation
        /// IDM_IOLDMDVRConfiguration
        /// IDM_IOLDMHIDOperation
        /// IDM_IOLDMDirectrecConfiguration
        /// のGetModeを推奨
        /// </remarks>
        /// </summary>
        /// <param name="deviceMode">モード種別
        /// DM_MODE_UK                      : 不明
        /// DM_MODE_MASS_STORAGE            : ストレージ
        /// DM_MODE_COMPOSITE               : 複合
        /// DM_MODE_AUDIO                   : オーディオ
        /// DM_MODE_HID                     : HID
        /// DM_MODE_STORAGE_CONF            : ストレージ設定　
        /// DM_MODE_STORAGE_EDIT_CMD        :
        /// DM_MODE_FIRMWAARE_UPDATE        : ファーム更新　
        /// </param>
        public ResultCode GetMode(out uint deviceMode)
        {
            // May include the DM_MODE_CHANGING bit after SetMode or Reconnect, so callers
            // comparing for equality need to mask it.
            deviceMode = this.keepData.deviceMode;
            return (ResultCode.MINOZA_SUCCESS);
        }

        /// <summary>
        /// 動作モードの設定     
        /// <remarks>
        /// 呼び出し後、再認識が行われるまで、モードの設定はできない。
        /// 周辺の状態は変わる。
        /// 対象ブランドの製品は、ストレージまたは複合モードが
        /// サポートされている。
        /// ※非推奨関数、今後は機能別の
        /// IDM_IOLDMAudioConfiguration
        /// IDM_IOLDMAudioControl
        /// IDM_IOLDMStorageOperation
        /// IDM_IOLDMDVRConfiguration
        /// IDM_IOLDMHIDOperation
        /// IDM_IOLDMDirectrecConfiguration
        /// のSetModeを推奨
        /// </remarks>
        /// </summary>
        /// <param name="deviceMode">モード種別</param>
        public ResultCode SetMode(SetModeKind deviceMode)
        {
            // Only a connected ODI device that is not already changing mode can switch. Each
            // requested mode must be in supportChangeMode and differ from the current mode.
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }

            if (this.keepData.deviceType != DeviceTypeKind.MinozaODI)
            {
                return (ResultCode.ERR_NON_COMPATIBLE_DEVICE);
            }

            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }
            // Storage is refused when it is not switchable or deviceMode is already exactly 0x01.
            // A composite device (0x0F) passes the second test.
            if (deviceMode == SetModeKind.Storage)
            {
                if ((this.keepData.supportChangeMode &
                    DM_MODE_MASS_STORAGE) == 0)
                {
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
                if (this.keepData.deviceMode == DM_MODE_MASS_STORAGE)
                {
                    //すでにそのモードだった
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
            }
            else if (deviceMode == SetModeKind.HIDAudio)
            {
                // Compares against 0x06, the value SetCoreKeepData stores for HID mode.
                if ((this.keepData.supportChangeMode &
                    DM_MODE_HID) == 0)
                {
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
                if (this.keepData.deviceMode == (DM_MODE_HID | DM_MODE_AUDIO))
                {
                    //すでにそのモードだった
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
            }
            else if (deviceMode == SetModeKind.Composite)
            {
                // Composite is tested by bit, not equality, because composite mode sets several
                // bits (0x0F).
                if ((this.keepData.supportChangeMode &
                    DM_MODE_COMPOSITE) == 0)
                {
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
                if ((this.keepData.deviceMode &
                    DM_MODE_COMPOSITE) != 0)
                {
                    //すでにそのモードだった
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
            }
            else
            {
                return (ResultCode.ERR_INVALID_ARG_RANGE);
            }

            if (this.dmDeviceInterface == null)
            {
                return (ResultCode.ERR_DEVMGR_UNINITIALIZED);
            }

            //dmDevice->SetMode()の呼び出しとインスタンスの生成は必ずセットで行う
            this.ClearStorageDevice();
            // All three children are cleared before the mode is written, so no child object stays
            // bound to the interfaces of the old mode.
            System.Diagnostics.Trace.WriteLine("Dispose HID");
            this.ClearHidDevice();
            this.ClearAudioDevice();

            // Writing Mode hands the switch to the device manager. The children are not recreated
            // here; that waits for a later rebuild such as CreateDeviceInfo.
            this.dmDeviceInterface.Mode = (uint)deviceMode;

            //モードが変わる前にAuthorIDの取得等をしているので
            //現在モードではデバイス情報の再生成をしては行けない
            //でもDeviceController.changeDeviceに戻ってこないので
            //モードチェンジのイベントが通知されない。
            //モードチェンジ後にAuthorIDを通知しているので
            //それで代用する。

            this.keepData.deviceMode |= DM_MODE_CHANGING;

            // By this point the CHANGING bit is set, so most getters and setters now return
            // ERR_DEVICE_NOT_CONNECTED until a rebuild rewrites deviceMode.
            return (ResultCode.MINOZA_SUCCESS);
        }

        /// <summary>
        /// 動作モードの設定     
        /// <remarks>
        /// OK_WITH_AUTHORIDで処理後に呼び出し、接続状態を回復する。
        /// 周辺の状態は変わる。
        /// </remarks>
        /// </summary>
        /// <param name="deviceMode">モード種別</param>
        public ResultCode Reconnect(SetModeKind deviceMode)
        {
            // Follows SetMode but accepts only Storage and Composite, and skips the "already in
            // this mode" test, so it can re-enter the current mode.
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }

            if (this.keepData.deviceType != DeviceTypeKind.MinozaODI)
            {
                return (ResultCode.ERR_NON_COMPATIBLE_DEVICE);
            }

            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }
            if (deviceMode == SetModeKind.Storage)
            {
                if ((this.keepData.supportChangeMode &
                    DM_MODE_MASS_STORAGE) == 0)
                {
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
            }
            else if (deviceMode == SetModeKind.Composite)
            {
                if ((this.keepData.supportChangeMode &
                    DM_MODE_COMPOSITE) == 0)
                {
                    return (ResultCode.ERR_INVALID_ARG_RANGE);
                }
            }
            else
            {
                return (ResultCode.ERR_INVALID_ARG_RANGE);
            }

            if (this.dmDeviceInterface == null)
            {
                return (ResultCode.ERR_DEVMGR_UNINITIALIZED);
            }

            //dmDevice->SetMode()の呼び出しとインスタンスの生成は必ずセットで行う
            this.ClearStorageDevice();
            System.Diagnostics.Trace.WriteLine("Dispose HID");
            this.ClearHidDevice();
            this.ClearAudioDevice();

            this.dmDeviceInterface.Mode = (uint)deviceMode;

            //現在モードではデバイス情報の再生成をしては行けない
            //でもDeviceController.changeDeviceに戻ってこないので
            //モードチェンジのイベントが通知されない。
            //モードチェンジ後にAuthorIDを通知しているので
            //それで代用する。

            this.keepData.deviceMode |= DM_MODE_CHANGING;

            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion
        #endregion

        #region 名称
        // Infomationメソッドの移行なので↓の情報は動的取得


        /// <summary>
        /// モデル名の取得
        /// </summary>
        public ResultCode GetModelName(out string name)
        {
            // Reads live unless disconnecting, then falls back to the cached model name. It
            // returns success even when both are empty.
            name = "";
            if (this.disconnectProcess == false)
            {
                name = this.GetModelName();
            }
            if (name == "")
            {//取れなかったのでキープデータからとる
                name = this.keepData.modelName;
            }
            return (ResultCode.MINOZA_SUCCESS);
        }

        #region マイク
        // Infomationメソッドの移行なので↓の情報は動的取得
        /// <summary>
        /// マイク名称の取得
        /// </summary>
        public ResultCode GetMicrophone(out string micName)
        {
            // Lookup order: stop on disconnect or audio-type devices, then try the stored name,
            // then during a mode change report not connected, and only when the name is unset
            // borrow the first unmatched name from the controller.
            micName = "";
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }

            //Audio設定用デバイスなら
            if ((this.keepData.deviceType & DeviceTypeKind.Audio) > 0)
            {
                // Devices with the Audio type bit never report a microphone name through this
                // call.
                return (ResultCode.ERR_INFO_VALUE_NOT_SET);
            }

            // The stored name is read before the mode-change test, but during a mode change the
            // result is discarded in favour of ERR_DEVICE_NOT_CONNECTED.
            ResultCode resultCode = this.GetFixMicrophone(out micName);
            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }
            // Success, ERR_INFO_ALREADY_SET and ERR_INFO_DEVICE_NOT_COMPOSITE are all returned as
            // they are. Only "not set" goes on to the controller lookup.
            if (resultCode != ResultCode.ERR_INFO_VALUE_NOT_SET)
            {
                return (resultCode);
            }

            //未設定なら
            DeviceController ctrl = DeviceController.GetInstance();
            if (ctrl != null)
            {
                string[] directrecList;
                string[] dvrList;
                string[] usbList;
                // Directrec devices prefer the first Directrec entry, and ODI and NotMinoza
                // devices the first DVR entry; both fall back to the first USB entry. For example,
                // an empty Directrec list with USB list ["X"] gives "X". The name found is not
                // stored in keepData.
                ctrl.GetNoMatchMinozaMic(out directrecList, out dvrList, out usbList);

                if (this.keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
                {
                    if (directrecList.Length > 0)
                    {
                        micName = directrecList[0];
                    }
                    else
                    {
                        if (usbList.Length > 0)
                        {
                            micName = usbList[0];
                        }
                    }
                }
                else if ((this.keepData.deviceType == DeviceTypeKind.NotMinoza) ||
                    (this.keepData.deviceType == DeviceTypeKind.MinozaODI))
                {
                    if (dvrList.Length > 0)
                    {
                        micName = dvrList[0];
                    }
                    else
                    {
                        if (usbList.Length > 0)
                        {
                            micName = usbList[0];
                        }
                    }
                }
                if (!string.IsNullOrEmpty(micName))
                {
                    return (ResultCode.MINOZA_SUCCESS);
                }
            }
            return (ResultCode.ERR_INFO_VALUE_NOT_SET);
        }

        /// <summary>
        /// マイク名称の取得（ストレージから得た情報）
        /// </summary>
        public ResultCode GetFixMicrophone(out string micName)
        {
            // Returns the stored name only in modes with the HID bit, and only while
            // micMatchCondition is true. In HID mode (0x06) with no name stored, for example, the
            // result is ERR_INFO_VALUE_NOT_SET.
            micName = "";
            if ((this.keepData.deviceMode &
                DM_MODE_HID) == 0)
            {
                return (ResultCode.ERR_INFO_DEVICE_NOT_COMPOSITE);

            }
            // SetCoreKeepData sets this false for HID and composite modes. CreateDeviceInfo
            // without an audio reset, or a SetMicrophone call, makes it true again.
            if (this.keepData.micMatchCondition == false)
            {
                return (ResultCode.ERR_INFO_ALREADY_SET);
            }
            micName = this.keepData.microphoneName;
            if (micName == "")
            {//未設定
                return (ResultCode.ERR_INFO_VALUE_NOT_SET);
            }
            return (ResultCode.MINOZA_SUCCESS);

        }

        /// <summary>
        /// マイク名称の設定
        /// <remarks>
        /// seemacControllerが処理したものが、
        /// キープデータに格納するために使われる
        /// </remarks>
        /// </summary>
        /// <param name="micName">マイク名称</param>
        public ResultCode SetMicrophone(string micName)
        {
            // Stores the name only for non-audio devices in a mode with the HID bit, and
            // re-enables matching so GetFixMicrophone returns it.
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }

            //Audio設定用デバイスなら
            if ((this.keepData.deviceType & DeviceTypeKind.Audio) > 0)
            {
                return (ResultCode.ERR_NON_COMPATIBLE_DEVICE);
            }

            if ((this.keepData.deviceMode &
                DM_MODE_HID) == 0)
            {
                return (ResultCode.ERR_INFO_DEVICE_NOT_COMPOSITE);

            }
            this.keepData.microphoneName = micName;
            this.keepData.micMatchCondition = true;
            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion
        #region スピーカ

        /// <summary>
        /// スピーカー名称の取得
        /// </summary>
        public ResultCode GetSpeaker(out string speakerName)
        {
            // Same lookup order as GetMicrophone, using the speaker fields and the controller's
            // unmatched speaker lists.
            speakerName = "";
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }

            //Audio設定用デバイスなら
            if ((this.keepData.deviceType & DeviceTypeKind.Audio) > 0)
            {
                return (ResultCode.ERR_INFO_VALUE_NOT_SET);
            }

            ResultCode resultCode = this.GetFixSpeaker(out speakerName);
            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }
            if (resultCode != ResultCode.ERR_INFO_VALUE_NOT_SET)
            {
                return (resultCode);
            }

            //未設定なら
            DeviceController ctrl = DeviceController.GetInstance();
            if (ctrl != null)
            {
                string[] directrecList;
                string[] dvrList;
                string[] usbList;
                // Directrec devices prefer the first Directrec entry, and ODI and NotMinoza
                // devices the first DVR entry; both fall back to the first USB entry. The name
                // found is returned but not cached.
                ctrl.GetNoMatchMinozaSpeaker(out directrecList, out dvrList, out usbList);
                if (this.keepData.deviceType == DeviceTypeKind.MinozaDirectrec)
                {
                    if (directrecList.Length > 0)
                    {
                        speakerName = directrecList[0];
                    }
                    else
                    {
                        if (usbList.Length > 0)
                        {
                            speakerName = usbList[0];
                        }
                    }
                }
                else if ((this.keepData.deviceType == DeviceTypeKind.NotMinoza) ||
                    (this.keepData.deviceType == DeviceTypeKind.MinozaODI))
                {
                    if (dvrList.Length > 0)
                    {
                        speakerName = dvrList[0];
                    }
                    else
                    {
                        if (usbList.Length > 0)
                        {
                            speakerName = usbList[0];
                        }
                    }
                }
                if (!string.IsNullOrEmpty(speakerName))
                {
                    return (ResultCode.MINOZA_SUCCESS);
                }
            }
            return (ResultCode.ERR_INFO_VALUE_NOT_SET);
        }

        /// <summary>
        /// スピーカー名称の取得（ストレージから得た情報）
        /// <remarks>
        /// FileDownloaderからはGetSpeaker()相当の情報しか得られない
        /// </remarks>
        /// </summary>
        public ResultCode GetFixSpeaker(out string speakerName)
        {
            // Mirror of GetFixMicrophone: the HID bit is required, and the match flag is cleared
            // for HID and composite builds until a rebuild or SetSpeaker turns it back on.
            speakerName = "";
            if ((this.keepData.deviceMode &
                DM_MODE_HID) == 0)
            {
                return (ResultCode.ERR_INFO_DEVICE_NOT_COMPOSITE);

            }
            if (this.keepData.speakerMatchCondition == false)
            {
                return (ResultCode.ERR_INFO_ALREADY_SET);
            }
            speakerName = this.keepData.speakerName;
            if (speakerName == "")
            {//未設定
                return (ResultCode.ERR_INFO_VALUE_NOT_SET);
            }
            return (ResultCode.MINOZA_SUCCESS);
        }

        /// <summary>
        /// スピーカー名称の設定
        /// </summary>
        /// <param name="speakerName">スピーカー名称</param>
        public ResultCode SetSpeaker(string speakerName)
        {
            // Same checks as SetMicrophone. On success the name is stored and
            // speakerMatchCondition becomes true.
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }

            //Audio設定用デバイスなら
            if ((this.keepData.deviceType & DeviceTypeKind.Audio) > 0)
            {
                return (ResultCode.ERR_NON_COMPATIBLE_DEVICE);
            }

            if ((this.keepData.deviceMode &
                DM_MODE_HID) == 0)
            {
                return (ResultCode.ERR_INFO_DEVICE_NOT_COMPOSITE);

            }
            this.keepData.speakerName = speakerName;
            this.keepData.speakerMatchCondition = true;
            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion
        #region オーサID
        // Infomationメソッドの移行なので↓の情報は動的取得

        /// <summary>
        /// オーサーIDの取得
        /// </summary>
        public ResultCode GetAuthorID(out string authorIDString)
        {
            // A non-empty live read that differs from the cache replaces it. During a disconnect,
            // or when the read comes back empty, the cached value is returned, and the call always
            // reports success.
            string getAuthID = "";
            if (this.disconnectProcess == false)
            {
                getAuthID = this.GetAuthorID();
            }
            if (getAuthID != this.keepData.authorID && getAuthID != "")
            {
                this.keepData.authorID = getAuthID;
            }
            authorIDString = this.keepData.authorID;

            return (ResultCode.MINOZA_SUCCESS);
        }

        /// <summary>
        /// オーサーIDの設定
        /// <remarks>
        /// キープデータにAuthorIDを上書きしている
        /// デバイスのAuthorIDのファイルを上書きしている。
        /// </remarks>
        /// </summary>
        /// <param name="authorIDString">オーサーID名称</param>
        public ResultCode SetAuthorID(string authorIDString)
        {
            // The write always requests a flush. The cache is updated only when the device
            // accepted the value, so a rejected or over-length ID leaves the previous one in
            // place.
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }
            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }

            ResultCode result = this.SetAuthorIDToDevice(authorIDString, true); //フラッシュかけるか否か
            if (result == ResultCode.MINOZA_SUCCESS)
            {
                this.keepData.authorID = authorIDString;
            }
            return (result);

        }
        #endregion
        #region ボタンタイプ
        /// <summary>
        /// ボタンタイプの取得
        /// <remarks>
        /// HIDクラスおよびストレージクラスに渡したものと同じデータで動いているので
        /// だめならストレージで済んだ
        /// しかしHIDクラスはボタンタイプの実装をしていないのでHIDクラス叩いて無理だったら
        /// storageクラスというのが正しい
        /// しかし、もともとのコードではstoageクラスから取ってきているのでそれに習う
        /// （＃ＨＩＤクラスが未実装ならHIDクラスはいれない方がよい）
        /// </remarks>
        /// </summary>
        public ResultCode GetButtonType(out ButtonType type)
        {
            // Wraps the internal lookup with the disconnect and mode-change guards, and turns an
            // UnKnown result into ERR_GENERAL_UNEXPECTED.
            type = ButtonType.UnKnown;
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }
            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }
            type = this.GetButtonType();
            if (type == ButtonType.UnKnown)
            {
                return (ResultCode.ERR_GENERAL_UNEXPECTED);
            }

            return (ResultCode.MINOZA_SUCCESS);
        }

        /// <summary>
        /// ボタンタイプの取得(内部処理用)
        /// <remarks>
        /// API用メソッドと違い通知が寝な禁止の綱ようをもたないもの
        /// </remarks>
        /// </summary>
        /// <returns></returns>
        private ButtonType GetButtonType()
        {
            // Asks the HID object first. Only ODI devices fall back to the recorder core info, so
            // any other device without an HID button type yields UnKnown.
            ButtonType type = ButtonType.UnKnown;
            if (this.disconnectProcess == true)
            {
                return (type);
            }

            if (this.hidDev != null)
            {
                HIDOperation hiddev = null;
                ResultCode resultCode = this.hidDev.GetHIDOperation(out hiddev);
                if (resultCode == ResultCode.MINOZA_SUCCESS)
                {
                    type = hiddev.buttonType;
                }
            }
            if (type == ButtonType.UnKnown)
            {//HIDから無理だったらストレージから
                if (this.keepData.deviceType == DeviceTypeKind.MinozaODI
                    && this.storageDev != null && this.storageDev.odiDev != null
                    && this.storageDev.odiDev.recorderInfo != null)
                {
                    RecorderCoreInfo coreInfo = null;
                    ResultCode resultCode = this.storageDev.odiDev.recorderInfo.GetRecorderCoreInfo(out coreInfo);
                    if (resultCode == ResultCode.MINOZA_SUCCESS)
                    {
                        type = coreInfo.buttonType;
                    }
                }
            }

            return (type);
        }
        #endregion
        #region デバイスタイプ
        /// <summary>
        /// デバイスタイプを取得
        /// <remarks>
        /// デバイスマネージャのDeviceTypeDeviceNameは機種屁となもなので
        /// 機器種別を分けるために違うものを使ってる
        /// </remarks>
        /// </summary>
        public ResultCode GetType(out DeviceTypeKind type)
        {
            // Returns the cached type, which may have been promoted from NotMinoza to MinozaODI
            // during SetModeKeepData.
            type = keepData.deviceType;

            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion
        #region デバイス情報
        /// <summary>
        /// デバイス情報を取得
        /// <remarks>
        /// デバイスインターフェイスが持っているものを参照して
        /// 情報を取得しています。
        /// </remarks>
        /// </summary>
        public ResultCode GetDeviceInformation(out DeviceInfo devInfo)
        {
            // Unlike most getters, this reads every field live from the device-manager interface,
            // so it can see changes made since the last rebuild.
            devInfo = null;
            if (this.disconnectProcess == true)
            {
                return (ResultCode.ERR_INFO_DEVICE_ALREADY_CHANGED);
            }
            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0)
            {//モード変更中
                return (ResultCode.ERR_DEVICE_NOT_CONNECTED);
            }
            if (this.dmDeviceInterface == null)
            {
                return (ResultCode.ERR_DEVMGR_UNINITIALIZED);
            }
            devInfo = new DeviceInfo();
            devInfo.manufacture = this.dmDeviceInterface.Manufacture;
            if (this.dmDeviceInterface.Product != null)
            {
                devInfo.product = this.dmDeviceInterface.Product;
                if (devInfo.product != null)
                {
                    devInfo.product = devInfo.product.TrimEnd();
                }
                else
                {
                    devInfo.product = "";
                }
            }
            else
            {
                devInfo.product = "";
            }
            devInfo.venderID = this.dmDeviceInterface.VenderID;
            devInfo.productID = this.dmDeviceInterface.ProductID;
            devInfo.serialNumber = this.dmDeviceInterface.SerialNumber;
            devInfo.adminSerialNumber = this.dmDeviceInterface.AdminSerialNumber;
            devInfo.version = this.dmDeviceInterface.Version;
            devInfo.status = (DeviceStatus)this.dmDeviceInterface.Status;
            devInfo.deviceHandle = this.dmDeviceInterface.DeviceHandle;
            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion

        #region セーブボタン
        /// <summary>
        /// セーブボタン機能を取得
        /// <remarks>
        /// セーブボタンの機能を確認します。
        /// </remarks>
        /// </summary>
        /// <returns>
        /// SB_SAVE          : SAVE
        /// SB_NEW           : NEW
        /// SB_NEW_OR_FOLDER : NEW OR FOLDER
        /// </returns>
        public SaveButton GetSaveButton()
        {
            // Stays at the default NewOrFolder unless KeepMinozaDeviceData read the recorder core
            // info successfully.
            return (keepData.saveButton);
        }
        #endregion

        #region シリアルナンバー
        // Infomationメソッドの移行なので↓の情報は動的取得
        /// <summary>
        /// シリアルナンバー(製造番号)を取得
        /// </summary>
        /// <param name="serialNum">
        /// シリアルナンバー(製造番号)
        /// </param>
        public ResultCode GetSerialNumber(out string serialNum)
        {

            // Returns the serial number copied at the last build. Only a null keepData gives an
            // error.
            serialNum = "";
            if (this.keepData == null)
            {
                return (ResultCode.ERR_GENERAL_UNEXPECTED);//deviceMgrからはこんなコードは取れない
            }
            serialNum = this.keepData.serialNumber;
            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion

        #region バージョン
        // Infomationメソッドの移行なので↓の情報は動的取得
        /// <summary>
        /// バージョン番号取得
        /// </summary>
        /// <param name="mainVersion">
        ///  メインバージョン
        /// </param>
        /// <param name="subVersion">
        /// 　サブバージョン
        /// </param>
        public ResultCode GetVersion(out string mainVersion, out string subVersion)
        {
            // Each version word holds an integer part in its upper 16 bits and two decimal digits
            // in its lower 16. For example, 0x0001000C gives 1 and 12, then "1.12", formatted as
            // "1.12", while 0x00010005 gives 1 and 5, then "1.05".
            mainVersion = "";
            subVersion = "";
            if (this.keepData == null)
            {
                return (ResultCode.ERR_GENERAL_UNEXPECTED);//deviceMgrからはこんなコードは取れない
            }

            uint upNum = 0;
            uint undNum = 0;
            uint undFigureUp = 0;
            uint undFigureDwn = 0;

            //メインバージョン
            upNum = (this.keepData.mainVersion & 0xFFFF0000) >> 16;
            undNum = (this.keepData.mainVersion & 0x0000FFFF);
            undFigureUp = undNum / 10;
            undFigureDwn = undNum % 10;
            string versionText;
            // The culture's decimal separator is used so double.Parse, which also uses the current
            // culture, reads the text back as a number.
            string strSep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            versionText = string.Format("{0}{1}{2}{3}", upNum, strSep, undFigureUp, undFigureDwn);
            double numVer;
            numVer = double.Parse(versionText);
            // Formatting with two decimals rounds any extra digits. A lower word of 123, for
            // example, becomes "1.123" and is shown as "1.12".
            mainVersion = numVer.ToString("#0.00");

            //サブバージョン
            if (this.keepData.subVersion != 0)
            {
                // The sub version is formatted only when non-zero, so a 0 sub version leaves
                // subVersion as an empty string.
                upNum = (this.keepData.subVersion & 0xFFFF0000) >> 16;
                undNum = (this.keepData.subVersion & 0x0000FFFF);
                undFigureUp = undNum / 10;
                undFigureDwn = undNum % 10;

                versionText = string.Format("{0}{1}{2}{3}", upNum, strSep, undFigureUp, undFigureDwn);
                numVer = double.Parse(versionText);
                subVersion = numVer.ToString("#0.00");
            }
            return (ResultCode.MINOZA_SUCCESS);
        }
        #endregion
        #region デバイス通信状態
        /// <summary>
        /// デバイス通信状態を取得
        /// </summary>
        /// <returns>
        /// true  接続している
        /// false 接続していない
        /// </returns>
        public bool IsCommunicationEnable()
        {
            // Several cases report connected without touching the device: other device types, a
            // removable-drive product name, the two listed product IDs, a mode change or
            // disconnect, and ODI devices in HID or audio mode. Otherwise the serial number is
            // probed live.
            DeviceTypeKind type = DeviceTypeKind.NotMinoza;
            this.GetType(out type);
            if (type != DeviceTypeKind.MinozaDVR &&
                type != DeviceTypeKind.MinozaODI &&
                type != DeviceTypeKind.MinozaDirectrec)
            {
                //判定対象外の機種は通信確立状態とする
                return (true);
            }

            //接続済み機種は通信確立状態
            if (keepData.productName.CompareTo("Removable Drive") == 0)
            {
                return (true);
            }
            if (keepData.productID == 0x0204 ||
                keepData.productID == 0x0209)
            {//ポアはMinozaDeviceIFのisCommEnableを直接使って怪しい機器だったら戸惑わせたほうがよい
                return (true);
            }

            if ((this.keepData.deviceMode & DM_MODE_CHANGING) > 0 ||
                 this.disconnectProcess == true)
            {//モード変更中か未切断処理中はキープデータを返すことしかできない
                return (true);
            }

            if (type == DeviceTypeKind.NotMinoza ||
                type == DeviceTypeKind.MinozaODI)
            {
                if ((this.keepData.deviceMode &
                (DM_MODE_HID | DM_MODE_AUDIO)) > 0)
                {
                    return (true);
                }
            }
            string SerialNumber = "";

            // Reading SerialNumber is the actual probe. Any exception, including one from an
            // interface already released by ClearDevice, means not connected, and so does an empty
            // serial number.
            try
            {
                //未接続なら例外が発生
                SerialNumber = this.dmDeviceInterface.SerialNumber;
            }
            catch (Exception)
            {
                return (false);
            }
            if (SerialNumber == "")
            {
                return (false);
            }
            return (true);
        }
        #endregion
        #region デバイスイベント値（２）
        /// <summary>
        /// デバイスイベント値（２）
        /// <remarks>
        /// 現在の状態から設定すべきイベント値を取得する
        /// 0xFFがきた場合無効
        /// （ストレージ）+  0x00 ( 0 )
        /// 　　　　　　　　　+  0x01 ( 1 )
        /// （HID）　　　　　　+ 0x03 ( 3 )
        /// 　　　　　 　　　 + 0x05 ( 5 )
        /// （コンポジット　） + 0x0D (13 )
        /// </remarks>
        /// </summary>
        /// <returns>
        /// デバイスイベント値を取得
        /// </returns>
        public uint GetEventDeviceType()
        {
            // Adds 1 for the storage bit and 2 for the audio bit. Storage mode gives 1, HID mode
            // (0x06) gives 2, composite mode (0x0F) gives 3, and the unknown mode 0 gives 0.
            uint value = 0;
            if ((this.keepData.deviceMode & DM_MODE_MASS_STORAGE) > 0)
            {
                value += 0x0001;
            }
            if ((this.keepData.deviceMode & DM_MODE_AUDIO) > 0)
            {
                value += 0x0002;
            }

            return (value);
        }
        #endregion
        #region 閲覧モードのの機種かを判定する
        /// <summary>
        /// 閲覧モードがあるがのうかを判定する
        /// </summary>
        /// <returns>
        /// 閲覧モードが有効か
        /// true:ある
        /// false:ない
        /// </returns>
        public bool EnablesReadOnlyMode()
        {
            // The AutoCriticalSection for the storage kind spans the whole check. Read-only mode
            // counts as available only when system3 security settings can be read and report it
            // switched on.
            using (new AutoCriticalSection(this, DeviceObjectKind.Storage))
            {
                if (storageDev == null || storageDev.odiDev == null ||
                    storageDev.odiDev.systemInfo == null ||
                    storageDev.odiDev.systemInfo.system3Info == null)
                {
                    return (false);
                }
                SecuritySetting setting;

                ResultCode resultCode = storageDev.odiDev.systemInfo.system3Info.GetSecuritySetting(out setting);
                if (resultCode == ResultCode.MINOZA_SUCCESS &&
                    setting != null && setting.enableReadOnlyMode == OnOffSetting.On)
                {
                    return (true);
                }
                return (false);
            }
        }

        /// <summary>
        /// システム情報クラスの取得チェック
        /// </summary>
        /// <returns>
        /// true:存在する
        /// false:存在しない
        /// </returns>
        public bool IsSystemInfoExists()
        {
            // Goes through storageDev, so it reports false during a disconnect as well as when the
            // ODI system information was never obtained.
            if(storageDev == null){
                return (false);
            }
            if(storageDev.odiDev == null){
                return (false);
            }
            if(storageDev.odiDev.systemInfo == null){
                return (false);
            }
            return (true);
        }
        #endregion
        #region デバイス設定変更通知
        /// <summary>
        /// デバイス設定変更通知コールバック
        /// </summary>
        public delegate void DelegateChangeDeviceSetting(object sender, Device.ChangeDeviceSettingEventArgs e);
        /// <summary>
        /// Raised at the end of NotificationChangeDeviceSetting, unless that method returned early
        /// for the item reported.
        /// </summary>
        public event DelegateChangeDeviceSetting ChangeDeviceSetting = null;

        #region デバイス設定変更通知
        /// <summary>
        /// デバイス設定変更通知
        /// </summary>
        /// <param name="changeLargeItem">デバイス設定変更大項目</param>
        /// <param name="changeSmallItem">デバイス設定変更小項目</param>
        public void NotificationChangeDeviceSetting(DeviceSettingChangeLargeItem changeLargeItem, ushort changeSmallItem)
        {
            //共通処理
            #region DVR
            if (changeLargeItem == DeviceSettingChangeLargeItem.ChangeDVR)
            {
                // Each large-item branch returns early when its child object is missing, so no
                // event is raised for a function the device does not currently have.
                if (this.storageDev == null)
                {
                    return;
                }

                //デバイス設定変更大項目によって対応したキープデータの更新を行う
                if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.DeviceInfo)
                {
                    // Unlike SetModeKeepData, this assigns the read result even when it is empty,
                    // so a failed read clears the cached AuthorID.
                    this.keepData.authorID = this.GetAuthorID();
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.RecorderCoreInfo)
                {
                    // These DVR sub-items need no keep-data refresh and return here, so
                    // subscribers are not notified of them. Sub-items not listed fall through and
                    // are notified.
                    return;
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.DisplaySupportInfo)
                {
                    return;
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.PlaybackSupportInfo)
                {
                    return;
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.RecordSupportInfo)
                {
                    return;
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.GeneralMenuInfo)
                {
                    this.keepData.authorID = this.GetAuthorID();
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.RecordVoiceGuidance)
                {
                    return;
                }
                else if ((DeviceSettingChangeDVRItem)changeSmallItem == DeviceSettingChangeDVRItem.RecordIconData)
                {
                    return;
                }
            }
            #endregion

            #region Storage
            else if (changeLargeItem == DeviceSettingChangeLargeItem.ChangeStorage)
            {
                // Storage, HID and audio changes only check that the child exists and then notify,
                // with nothing refreshed in keepData.
                if (this.storageDev == null)
                {
                    return;
                }
            }
            #endregion

            #region HID
            else if (changeLargeItem == DeviceSettingChangeLargeItem.ChangeHID)
            {
                if (this.hidDev == null)
                {
                    return;
                }
            }
            #endregion

            #region Directrec
            else if (changeLargeItem == DeviceSettingChangeLargeItem.ChangeDirectrec)
            {
                // Directrec changes on any other device type are dropped without notifying.
                if (this.keepData.deviceType != DeviceTypeKind.MinozaDirectrec)
                {
                    return;
                }
                //デバイス設定変更大項目によって対応したキープデータの更新を行う
                DeviceSettingChangeDirectrecItem directrecChangeInfo =
                    (DeviceSettingChangeDirectrecItem)changeSmallItem;
                if (directrecChangeInfo == DeviceSettingChangeDirectrecItem.DeviceInfo)
                {
                    // A device-info change refreshes the trimmed product name and copies it into
                    // modelName as well.
                    if (this.dmDeviceInterface != null && this.dmDeviceInterface.Product != null)
                    {
                        this.keepData.productName = this.dmDeviceInterface.Product;
                        if (this.keepData.productName != null)
                        {
                            this.keepData.productName = this.keepData.productName.TrimEnd();
                        }
                        else
                        {
                            this.keepData.productName = "";
                        }
                        this.keepData.modelName = this.keepData.productName;
                    }
                }
                else if (directrecChangeInfo == DeviceSettingChangeDirectrecItem.UserID)
                {
                    this.keepData.authorID = this.GetAuthorID();
                }
                else if (directrecChangeInfo == DeviceSettingChangeDirectrecItem.ButtonCustomize)
                {
                    if (this.hidDev != null && this.hidDev.directrecDev != null)
                    {
                        // A button-customisation change is passed to the Directrec sub-object
                        // before subscribers are notified.
                        this.hidDev.directrecDev.NotifyButtonCustomChanged();
                    }
                }
            }
            #endregion

            #region AudioControl
            else if (changeLargeItem == DeviceSettingChangeLargeItem.ChangeAudioControl)
            {
                if (this.audioDev == null)
                {
                    return;
                }
            }
            #endregion
            //デバイス設定変更通知
            DeviceController ctrl = DeviceController.GetNowInstance();
            // The event is raised only while a controller exists and is not ending, and runs on
            // the caller's thread.
            if (this.ChangeDeviceSetting != null)
            {
                if (ctrl != null &&
                    ctrl.endProcess == false)
                {
                    Device.ChangeDeviceSettingEventArgs e = new ChangeDeviceSettingEventArgs(changeLargeItem, changeSmallItem);
                    this.ChangeDeviceSetting(this, e);
                }
            }
        }
        #endregion
        #endregion

        #endregion
        #endregion
        #region 解放処理
        /// <summary>
        /// 接続が切られた等の理由で通信エラーが発生したデバイスを解放するため
        /// </summary>
        private void ClearDevice()
        {
            // Releases the device-manager COM object under lockDispose2 and then disposes
            // invokeControl. If the release throws, the error is logged and dmDeviceInterface is
            // left set.
            this.LogDebug(CLASS_NAME, "ClearDevice", "[000] Start");
            lock (this.lockDispose2)
            {
                if (this.dmDeviceInterface != null)
                {
                    try
                    {
                        Marshal.ReleaseComObject(this.dmDeviceInterface);
                        this.dmDeviceInterface = null;
                    }
                    catch (Exception exp)
                    {
                        System.Diagnostics.Trace.WriteLine("ERR : Release Device");
                        this.LogError(CLASS_NAME, "ClearDevice", exp.Message);
                    }
                }
                if (this.invokeControl != null)
                {
                    this.invokeControl.Dispose();
                }
            }
            this.LogDebug(CLASS_NAME, "ClearDevice", "[999] End");
        }

        /// <summary>
        /// ストレージとHIDデバイスの削除処理
        /// </summary>
        internal void Dispose()
        {
            // The DirectrecII reset runs before taking lockDispose, while the accessors still hand
            // out the children. After a disconnect it is skipped, since the accessors would return
            // null.
            this.LogInfo(CLASS_NAME, "Dispose", "[000] Start");

            //接続終了時にすでに切断かしている場合はボタンは通知しない。
            if (this.disconnectProcess != true)
            {//ダイレクトレックⅡの場合の処理
                if (this.DeviceDetailType == MinozaDeviceDetailType.DrDirectrecII)
                {
                    this.ResetDirectrecIISetting();
                }
            }
            lock (this.lockDispose)
            {
                // A null interface means an earlier Dispose or ClearDevice already released it, so
                // a second call returns here without clearing again.
                if (this.dmDeviceInterface == null)
                {//過去に削除済みでこれ以下打ってはいけない
                    this.LogInfo(CLASS_NAME, "Dispose", "インターフェイスなし");
                    this.LogInfo(CLASS_NAME, "Dispose", "[999] End");
                    return;
                }

                #region オブジェクトの削除
                this.LogInfo(CLASS_NAME, "Dispose", "[001] ClearHidDevice");
                // The children are cleared first, each waiting until its CanRemove reports true.
                // The COM object they came from is released only after that.
                this.ClearHidDevice();		//HIDオブジェクトの削除
                this.LogInfo(CLASS_NAME, "Dispose", "[002] ClearStorageDevice");
                this.ClearStorageDevice();	//ストレージオブジェクトの削除
                this.LogInfo(CLASS_NAME, "Dispose", "[003] ClearAudioDevice");
                this.ClearAudioDevice();	//Audioオブジェクトの削除
                #endregion
                // Called off the control's thread, the release is marshaled with Invoke, which
                // blocks until the control's thread has run it, unlike the BeginInvoke with a
                // timeout in DeleteStorageInformation.
                if (this.invokeControl != null && this.invokeControl.InvokeRequired == true)
                {
                    this.LogInfo(CLASS_NAME, "Dispose", "[004] ClearDevice(Invoke)");
                    try
                    {
                        MethodInvoker invoker = delegate()
                        {
                            try
                            {
                                this.ClearDevice();
                            }
                            catch (Exception exp)
                            {
                                this.LogError(CLASS_NAME, "Dispose", "delegateに失敗\r\n" + exp.Message);
                            }
                        };
                        // Exceptions inside the delegate are logged within it. Exceptions from
                        // Invoke itself, such as a control already disposed, are caught and logged
                        // below.
                        this.invokeControl.Invoke(invoker);
                    }
                    catch (Exception exp)
                    {
                        this.LogError(CLASS_NAME, "Dispose", "Invokeに失敗\r\n" + exp.Message);
                    }
                }
                else
                {
                    this.LogInfo(CLASS_NAME, "Dispose", "[004] ClearDevice");
                    this.ClearDevice();			//デバイスオブジェクトの削除
                }
            }
            this.LogInfo(CLASS_NAME, "Dispose", "[999] End");
        }

        #endregion


        #region 解放スレッド生成
        /// <summary>
        /// 全機種各機能の開放スレッドの有効リストに追加する
        /// </summary>
        /// <param name="addThread"></param>
        internal void AddChildReleaseThread(object addThread)
        {
            // The argument is cast straight to Thread, so any other object throws
            // InvalidCastException. Unnamed threads are given a name, and the list filled here is
            // what DeleteDeviceInfo waits to see emptied.
            Thread thd = (Thread)addThread;
            if (null == thd.Name)
            {
                thd.Name = "Device - addThread";
            }
            this.childReleaseThreadList.Add(thd);
        }

        /// <summary>
        /// リストから全機種各機能の開放スレッドを削除する
        /// </summary>
        /// <param name="removeThread"></param>
        internal void RemoveChildReleaseThread(object removeThread)
        {
            // Removes the thread from the list that DeleteDeviceInfo polls. The naming step
            // mirrors AddChildReleaseThread.
            Thread thd = (Thread)removeThread;
            if (null == thd.Name)
            {
                thd.Name = "Device - removeThread";
            }
            this.childReleaseThreadList.Remove(thd);
        }

        #endregion

        #region ログ出力
        /// <summary>
        /// 情報ログの出力
        /// </summary>
        private void LogInfo(string className, string funcName, string message)
        {
            // Writes each message to both the device-operation log and the common log. Failures
            // while writing are swallowed, so logging cannot interrupt teardown.
            IDssLog operationLog = LogManager.GetFileLogger(ComponentType.DeviceOperation);
            IDssLog commonLog = LogManager.GetFileLogger(ComponentType.Common);
            try
            {
                operationLog.Info(className, funcName, message);
                commonLog.Info(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// エラーログの出力
        /// </summary>
        private void LogError(string className, string funcName, string message)
        {
            // Same dual-log pattern for errors. ClearDevice and Dispose use it when releasing or
            // marshaling fails.
            IDssLog operationLog = LogManager.GetFileLogger(ComponentType.DeviceOperation);
            IDssLog commonLog = LogManager.GetFileLogger(ComponentType.Common);
            try
            {
                operationLog.Error(className, funcName, message);
                commonLog.Error(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// デバッグログの出力
        /// </summary>
        private void LogDebug(string className, string funcName, string message)
        {
            // Same dual-log pattern for debug traces. The Clear methods log through this on every
            // polling attempt.
            IDssLog operationLog = LogManager.GetFileLogger(ComponentType.DeviceOperation);
            IDssLog commonLog = LogManager.GetFileLogger(ComponentType.Common);
            try
            {
                operationLog.Debug(className, funcName, message);
                commonLog.Debug(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region キープデータ
        /// <summary>
        /// キープデータ
        /// </summary>
        private class KeepDataClass
        {
            /// <summary>
            /// Holds the cached device state. It is created once per Device and overwritten field
            /// by field on each rebuild, so any field that no step rewrites keeps its earlier
            /// value.
            /// </summary>
            public string serialNumber = "";
            public string productName = "";
            public string modelName = "";
            public string authorID = "";
            public uint deviceHandle = 0;
            public uint mainVersion = 0;
            public uint subVersion = 0;
            public uint venderID = 0;
            public uint productID = 0;
            /// <summary>
            /// Split product IDs for ODI devices, filled by KeepMinozaDeviceData. productID1 is the
            /// storage ID and productID2 the HID ID.
            /// </summary>
            public uint productID1 = 0;
            public uint productID2 = 0;
            public uint supportMode = 0;
            /// <summary>
            /// Combination of DM_MODE_* bits, possibly with DM_MODE_CHANGING OR-ed in by SetMode or
            /// Reconnect. Many guards test it by AND.
            /// </summary>
            public uint deviceMode = 0;
            public uint supportChangeMode = 0;
            public string microphoneName = "";
            public string speakerName = "";
            /// <summary>
            /// Button events are forwarded by default until SetButtonEventControl turns them off.
            /// </summary>
            public bool buttonNotify = true;
            /// <summary>
            /// The default mask 0x0E covers HID, audio and composite but not storage, so a device
            /// in pure storage mode does not forward button events.
            /// </summary>
            public uint buttonNotifyMode = DM_MODE_HID | DM_MODE_AUDIO | DM_MODE_COMPOSITE;
            /// <summary>
            /// Both match flags start true. SetCoreKeepData clears them for HID and composite
            /// modes, and CreateDeviceInfo or the setters restore them.
            /// </summary>
            public bool micMatchCondition = true;
            public bool speakerMatchCondition = true;
            /// <summary>
            /// Starts as NotMinoza. SetCoreKeepData then overwrites it from the manager, and
            /// SetModeKeepData may promote it to MinozaODI.
            /// </summary>
            public DeviceTypeKind deviceType = DeviceTypeKind.NotMinoza;

            // セーブボタン情報
            public SaveButton saveButton = SaveButton.NewOrFolder;
        };
        #endregion

        #region ButtonEvent
        /// <summary>
        /// モード変更通知情報クラス
        /// </summary>
        public class ModeChangeEventArgs : EventArgs
        {
            /// <summary>
            /// nowMode carries keepData.deviceMode at the time the event was raised, and nowType
            /// the device event value given by the raiser.
            /// </summary>
            private uint nowMode;
            private uint nowType;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="mode">
            /// モードの値
            /// </param>
            /// <param name="type">
            /// デバイスイベント値
            /// </param>
            public ModeChangeEventArgs(uint mode, uint type)
            {
                // Both values are stored as given; nothing here checks them.
                this.nowMode = mode;
                this.nowType = type;
            }
            /// <summary>
            /// デバイスモード取得プロパティ
            /// <remarks>
            /// 0x0001 (　 1)：ストレージのみ
            /// 0x0002 (　 2)：オーディオのみ
            /// 0x0004 (　 4)：HIDのみ
            /// 0x0008 (　 8)：コンポジット
            /// 0x0010 (　16)：キーシ－クエンス
            /// </remarks>
            /// </summary>
            public uint deviceMode
            {
                get
                {
                    return (this.nowMode);
                }
            }
            /// <summary>
            /// デバイスイベント取得プロパティ
            /// <remarks>
            /// （ストレージ）+  0x0001 (　 1)
            /// （HID　　　）+  0x0002 (　 2)
            /// （コンポジット）+  0x0003    (　 3)
            /// </remarks>
            /// </summary>
            public uint deviceType
            {
                // Callers put different values here: CreateDeviceInfo passes its deviceType
                // argument through, while DeleteStorageInformation passes 0.
                get
                {
                    return (this.nowType);
                }
            }
        }
        #endregion
        #region デバイス設定変更通知情報クラス
        /// <summary>
        /// デバイス設定変更通知情報クラス
        /// </summary>
        public class ChangeDeviceSettingEventArgs : EventArgs
        {
            /// <summary>
            /// smallItem stays a raw ushort because its meaning depends on the large item.
            /// NotificationChangeDeviceSetting casts it to the DVR or the Directrec sub-item enum
            /// accordingly.
            /// </summary>
            private DeviceSettingChangeLargeItem largeItem;
            private ushort smallItem;
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="changeLargeItem">デバイス設定変更大項目</param>
            /// <param name="changeSmallItem">デバイス設定変更小項目</param>
            public ChangeDeviceSettingEventArgs(DeviceSettingChangeLargeItem changeLargeItem, ushort changeSmallItem)
            {
                this.largeItem = changeLargeItem;
                this.smallItem = changeSmallItem;

            }

            /// <summary>
            /// デバイス設定変更大項目
            /// </summary>
            public DeviceSettingChangeLargeItem changeLargeItem
            {
                get
                {
                    return (this.largeItem);
                }
            }
            /// <summary>
            /// デバイス設定変更小項目
            /// </summary>
            public ushort changeSmallItem
            {
                get
                {
                    return (this.smallItem);
                }
            }
        }
        #endregion
    }
}
