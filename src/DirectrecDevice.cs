/*
 * Wraps an IOLDMDirectrecConfiguration3 COM object and turns its properties and calls into methods
 * that return a ResultCode, while caching which function each customizable button is mapped to.
 * The constructor creates a hidden Control used to marshal events, stores the interface, and fills
 * the button cache through InitButtonFunctionInfo, which asks the device for its customizable
 * buttons and then for each button's mapping. GetCurrentFunction and GetDirectrecConfigurationInfo
 * read from that cache, and NotifyButtonCustomChanged rebuilds it, keeping the old cache if the
 * rebuild fails. SetAuthorID writes the user ID, confirms it by reading it back, and raises
 * AuthorIDChangeNotify through the control. DisableVolumeControl saves the current volume mode in
 * keepVolumeControl so that ResetVolumeControl can restore it, and Dispose releases the COM object
 * and notifies the parent Device and the DeviceController.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using weltaro;
using DSS.DSSLogger;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// DirectrecDeviceClass
    /// </summary>
    public class DirectrecDevice
    {
        /// <summary>
        /// Capacity passed to the COM call for customizable buttons, and the size of the byte array
        /// that is preallocated before the returned array replaces it.
        /// </summary>
        private const uint MaxNumOfButtonIDs = 32;
        /// <summary>
        /// Capacity passed to the COM call for supported functions, used the same way as
        /// MaxNumOfButtonIDs.
        /// </summary>
        private const uint MaxNumOfFunctionIDs = 64;

        /// <summary>
        /// InitButtonFunctionInfo checks a reported button list of exactly this length for a
        /// missing Rec button, and in that case appends the transport buttons to it.
        /// </summary>
        private const int cDR2000ButtonCount = 6;

        private const string cClassName = "DirectrecDevice";
        /// <summary>
        /// The accessors forward subscriptions to the private delegate field, so SetAuthorID can
        /// test that field for null and invoke it directly.
        /// </summary>
        internal event DelegateAuthorIDChangeNotify AuthorIDChangeNotify
        {
            add
            {
                authorIDChangeNotify += value;
            }
            remove
            {
                authorIDChangeNotify -= value;
            }
        }

        /// <summary>
        /// Directrec用COMインタフェース
        /// </summary>
        private IOLDMDirectrecConfiguration3 directrecInterface;

        /// <summary>
        /// 作者IDの変更通知を受け取った時のイベントを発行するためのデリゲート
        /// </summary>
        private DelegateAuthorIDChangeNotify authorIDChangeNotify;

        /// <summary>
        /// UIスレッドで実行するためのフォーム
        /// </summary>
        private Control invokeControl;

        /// <summary>
        /// Directrecを破棄する手続きを行うスレッド
        /// </summary>
        private Thread releaseThread;

        /// <summary>
        /// 本デバイスを生成したDeviceクラスの参照
        /// </summary>
        private Device parentDeviceClass;

        /// <summary>
        /// Directrecの対応情報
        /// </summary>
        private SupportDirectrecFunction drSupportInfo;

        /// <summary>
        /// ボタンのカスタマイズ状態
        /// </summary>
        private CustomButtonID[] buttonCustomInfo;

        /// <summary>
        /// ボリュームコントロール状態
        /// </summary>
        private VolumeControl keepVolumeControl = VolumeControl.UnSupport;

        /// <summary>
        /// Directrec作者ID変更通知デリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);



        /// <summary>
        /// 本デバイスを生成したDeviceクラス(親クラスへの参照)を設定する
        /// </summary>
        internal Device parentDevice
        {
            set
            {
                parentDeviceClass = value;
            }
        }

        /// <summary>
        /// 使用可能なファンクションIDを取得する
        /// </summary>
        public SupportDirectrecFunction SupportFunction
        {
            get
            {
                return drSupportInfo;
            }
            set
            {
                drSupportInfo = value;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="directrecInfo">Directrec</param>
        public DirectrecDevice(IOLDMDirectrecConfiguration3 directrecInfo)
        {
            // The control exists only as a BeginInvoke target for SetAuthorID's notification, and
            // CreateControl gives it a handle on the constructing thread, which is where the
            // queued delegates then run.
            invokeControl = new Control();
            invokeControl.CreateControl();

            this.directrecInterface = directrecInfo;

            // The return value is ignored here. On failure buttonCustomInfo stays null, which
            // GetCurrentFunction reports as UnSupportInterFace and which makes
            // GetDirectrecConfigurationInfo retry the initialisation.
            InitButtonFunctionInfo();
        }

        /// <summary>
        /// キャッシュしたボタンカスタマイズ情報を初期化する
        /// </summary>
        /// <returns></returns>
        private ResultCode InitButtonFunctionInfo()
        {

            if (directrecInterface == null)
            {
                LogError(cClassName, "InitButtonFunctionInfo", "インターフェースなし");
                return ResultCode.UnSupportInterFace;
            }

            // The cache is cleared before any query, so every failure path below leaves it null;
            // NotifyButtonCustomChanged puts the previous array back in that case.
            buttonCustomInfo = null;

            ButtonID[] buttonIDList = null;

            if (GetCustomizableButtons(out buttonIDList) != ResultCode.Success)
            {
                LogError(cClassName, "InitButtonFunctionInfo", "GetCustomizableButtonsに失敗");
                return ResultCode.UnExpected;
            }

            // Suppose the device reports six buttons and none of them is Rec. Rec, Stop, Play and
            // Rev are then appended, giving ten entries, and each one is queried below. If Rec is
            // already in the list, it is left as it is.
            if (buttonIDList.Length == cDR2000ButtonCount)
            {
                if (Array.IndexOf(buttonIDList, ButtonID.Rec) < 0)
                {
                    buttonIDList = new List<ButtonID>(buttonIDList) { ButtonID.Rec, ButtonID.Stop, ButtonID.Play, ButtonID.Rev }.ToArray();
                }
            }

            bool getFailed = false;
            List<CustomButtonID> listCustomButtonID = new List<CustomButtonID>();
            // Every button gets an entry even when its query fails. A failure only sets getFailed,
            // so the list is thrown away and the method reports GetFunctionInfoFailed.
            for (int i = 0; i < buttonIDList.Length; i++)
            {
                DirectrecFunctionID functionID = GetDefaultFunctionID(buttonIDList[i]);
                if (GetCustomButtonID(buttonIDList[i], out functionID) != ResultCode.Success)
                {
                    getFailed = true;
                    string msg = string.Format("GetCustomButtonIDに失敗({0})", buttonIDList[i].ToString());
                    LogError(cClassName, "InitButtonFunctionInfo", msg);
                }

                CustomButtonID customButtonID = new CustomButtonID();
                customButtonID.buttonID = buttonIDList[i];
                customButtonID.functionID = functionID;

                listCustomButtonID.Add(customButtonID);
            }

            if (getFailed)
            {
                return ResultCode.GetFunctionInfoFailed;
            }

            // The cache is replaced only when every button query succeeded.
            buttonCustomInfo = listCustomButtonID.ToArray();

            return ResultCode.Success;
        }

        /// <summary>
        /// ボタン機能情報のインデックス取得
        /// </summary>
        /// <param name="buttonID">ボタンID</param>
        /// <returns>indexインデックス</returns>
        private int GetIndexOfButtonFunctionInfo(ButtonID buttonID)
        {
            // The whole array is scanned without stopping early, so if a button ID appears twice,
            // the last index wins. The result is -1 when the cache is null or the button is
            // absent.
            int index = -1;
            if (buttonCustomInfo != null)
            {
                for (int i = 0; i < buttonCustomInfo.Length; i++)
                {
                    if (buttonCustomInfo[i].buttonID == buttonID)
                    {
                        index = i;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// ボタンに設定するファンクションを取得する
        /// </summary>
        /// <param name="buttonID">ボタンID</param>
        /// <param name="functionID">ファンクションID</param>
        /// <returns>実行結果</returns>
        public ResultCode GetCurrentFunction(ButtonID buttonID, out DirectrecFunctionID functionID)
        {
            // The default is assigned first, so callers still get a usable function when the
            // method returns UnSupportInterFace or NotFound.
            functionID = GetDefaultFunctionID(buttonID);

            if (buttonCustomInfo == null || buttonCustomInfo.Length <= 0)
            {
                return ResultCode.UnSupportInterFace;
            }

            bool found = false;
            // The loop does not break, so with duplicate button entries the function of the last
            // one is returned.
            for (int i = 0; i < buttonCustomInfo.Length; i++)
            {
                if (buttonID == buttonCustomInfo[i].buttonID)
                {
                    functionID = buttonCustomInfo[i].functionID;
                    found = true;
                }
            }

            if (!found)
            {
                return ResultCode.NotFound;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// ボタンに対応するデフォルトファンクションを取得する
        /// </summary>
        /// <param name="buttonID">ボタンID</param>
        /// <returns>対応ファンクションID</returns>
        private DirectrecFunctionID GetDefaultFunctionID(ButtonID buttonID)
        {
            // Any button not listed in the switch maps to Disable. The five custom buttons all map
            // to Application, which matches how GetCustomButtonID folds Func_A to Func_E into
            // Application.
            DirectrecFunctionID functionID = DirectrecFunctionID.Disable;

            switch (buttonID)
            {
                case ButtonID.Stop:
                    functionID = DirectrecFunctionID.Stop;
                    break;
                case ButtonID.Play:
                    functionID = DirectrecFunctionID.Play;
                    break;
                case ButtonID.Rew:
                    functionID = DirectrecFunctionID.Rew;
                    break;
                case ButtonID.FF:
                    functionID = DirectrecFunctionID.FF;
                    break;
                case ButtonID.Rec:
                    functionID = DirectrecFunctionID.Rec;
                    break;
                case ButtonID.New:
                    functionID = DirectrecFunctionID.New;
                    break;
                case ButtonID.Rev:
                    functionID = DirectrecFunctionID.Rev;
                    break;
                case ButtonID.VolumeDown:
                    functionID = DirectrecFunctionID.VolumeDown;
                    break;
                case ButtonID.VolumeUp:
                    functionID = DirectrecFunctionID.VolumeUp;
                    break;
                case ButtonID.MouseL:
                    functionID = DirectrecFunctionID.MouseL;
                    break;
                case ButtonID.MouseR:
                    functionID = DirectrecFunctionID.MouseR;
                    break;
                case ButtonID.Insert:
                    functionID = DirectrecFunctionID.InsertRec;
                    break;
                case ButtonID.CustomA:
                    functionID = DirectrecFunctionID.Application;
                    break;
                case ButtonID.CustomB:
                    functionID = DirectrecFunctionID.Application;
                    break;
                case ButtonID.CustomC:
                    functionID = DirectrecFunctionID.Application;
                    break;
                case ButtonID.CustomD:
                    functionID = DirectrecFunctionID.Application;
                    break;
                case ButtonID.CustomE:
                    functionID = DirectrecFunctionID.Application;
                    break;

            }

            return functionID;
        }

        /// <summary>
        /// Directrecのボタンのカスタマイズ状態が変更された時に呼ばれる
        /// </summary>
        public void NotifyButtonCustomChanged()
        {
            LogInfo(cClassName, "NotifyButtonCustomChanged", "他アプリからボタンカスタマイズが変更された");
            // A snapshot is needed because InitButtonFunctionInfo sets the field to null before it
            // queries the device; without it, a failed rebuild would leave no cache at all.
            CustomButtonID[] tmpButtonCustomInfo = buttonCustomInfo;
            if (InitButtonFunctionInfo() != ResultCode.Success)
            {
                buttonCustomInfo = tmpButtonCustomInfo;
            }
        }

        /// <summary>
        /// Directrecからユーザーマーカーの作成者IDの情報を取得する
        /// </summary>
        /// <param name="authorID">AuthorIDAuthorID</param>
        /// <returns>実行結果</returns>
        public ResultCode GetAuthorID(out string authorID)
        {
            authorID = "";
            try
            {
                if (directrecInterface == null)
                {
                    return ResultCode.UnSupportInterFace;
                }
                // A null UserID is treated as the interface having no author ID support. The
                // property is then read a second time for the value.
                if (directrecInterface.UserID == null)
                {
                    return ResultCode.UnSupportInterFace;
                }
                authorID = directrecInterface.UserID;
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }

            if (authorID != null)
            {
                // Trailing whitespace is trimmed, so a device value of "AB12  " is returned as
                // "AB12". SetAuthorID compares values trimmed in the same way.
                authorID = authorID.TrimEnd();
            }
            else
            {
                authorID = "";
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// Directrecから作者IDの情報を設定する
        /// 作者ID変更通知を発行する
        /// </summary>
        /// <param name="authorID">作者ID</param>
        /// <returns>実行結果</returns>
        public ResultCode SetAuthorID(string authorID)
        {
            // Device.CheckAuthorID validates the ID before anything is written, so an invalid ID
            // returns InvalidParameter and leaves the device untouched.
            bool checkOkFlag = Device.CheckAuthorID(authorID);
            if (!checkOkFlag)
            {
                return ResultCode.InvalidParameter;
            }

            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }
            if (directrecInterface.UserID == null)
            {
                return ResultCode.UnSupportInterFace;
            }
            try
            {
                directrecInterface.UserID = authorID;

            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }
            
            // The value is read back so that a write the device did not accept is detected. For
            // example, if "AB12" is written and "AB12   " comes back, the trimmed values match and
            // the method goes on. Any other difference returns UnExpected without raising the
            // notification.
            string currentAuthorID = directrecInterface.UserID;
            if (currentAuthorID != null)
            {
                currentAuthorID = currentAuthorID.TrimEnd();
            }

            if (currentAuthorID != authorID.TrimEnd())
            {
                return ResultCode.UnExpected;
            }

            //通知
            if (authorIDChangeNotify != null && invokeControl != null)
            {
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs(currentAuthorID);
                // Exceptions from subscribers are swallowed, so a handler cannot change the result
                // of SetAuthorID.
                MethodInvoker d = delegate
                {
                    try
                    {
                        authorIDChangeNotify(this, e);
                    }
                    catch(Exception)
                    {
                        //Do Nothing
                    }
                };

                try
                {
                    // BeginInvoke queues the handler on the control's thread, and WaitOne then
                    // waits up to 2000 ms for it to finish; Success is returned whether or not it
                    // finished. When SetAuthorID runs on that same thread, the queued handler
                    // cannot start until this method returns, so the full timeout elapses first.
                    IAsyncResult result = invokeControl.BeginInvoke(d);
                    result.AsyncWaitHandle.WaitOne(2000, false);//タイムアウトを決める。
                }
                catch (Exception)
                {
                    //Do Nothing
                }
            }


            return ResultCode.Success;
        }

        /// <summary>
        /// Directrecから設定情報を取得する
        /// </summary>
        /// <param name="directrecConf">設定情報</param>
        /// <returns></returns>
        public ResultCode GetDirectrecConfigurationInfo(out DirectrecConfigurationInfo directrecConf)
        {
            directrecConf = null;

            try
            {
                if (directrecInterface == null)
                {
                    return ResultCode.UnSupportInterFace;
                }

                bool unexpectedError = false;
                directrecConf = new DirectrecConfigurationInfo();
                directrecConf.userID = directrecInterface.UserID;
                // The raw value is cast directly to DrBeepSound.
                directrecConf.beepSound = (DrBeepSound)directrecInterface.BeepSound;

                // Only a raw value of 1 means true, and any other value means false. TrackBall
                // below is converted the same way.
                if (directrecInterface.ButtonClickSuppression == 1)
                {
                    directrecConf.buttonClick = true;
                }
                else
                {
                    directrecConf.buttonClick = false;
                }


                // The track ball fields are read only when SupportFunction has the
                // TrackBallSetting flag; otherwise they keep the defaults of
                // DirectrecConfigurationInfo.
                if ((this.SupportFunction & SupportDirectrecFunction.TrackBallSetting) == SupportDirectrecFunction.TrackBallSetting)
                {
                    if (directrecInterface.TrackBall == 1)
                    {
                        directrecConf.trackBall = true;
                    }
                    else
                    {
                        directrecConf.trackBall = false;
                    }

                    directrecConf.sensitivity = directrecInterface.TrackBallSensitivity;


                    uint clickLockSensitivity;
                    // On any failure the sensitivity is zero, because GetClickLockSetting sets it
                    // to 0 before it queries the device. Both branches below therefore store 0
                    // when the query fails.
                    ResultCode result = GetClickLockSetting(out clickLockSensitivity);

                    if (result == ResultCode.UnSupportMethod)
                    {
                        directrecConf.ClickLockSensitivity = 0;
                    }
                    else
                    {
                        directrecConf.ClickLockSensitivity = clickLockSensitivity;
                    }
                }


                // The cache is rebuilt here if the constructor's attempt, or a later rebuild, left
                // it empty. If this rebuild also fails, functionList is null and
                // GetFunctionInfoFailed is returned, but the other fields are still filled in.
                if (this.buttonCustomInfo == null || this.buttonCustomInfo.Length <= 0)
                {
                    if (InitButtonFunctionInfo() != ResultCode.Success)
                    {
                        unexpectedError = true;
                    }
                }

                // The caller receives the cache array itself, not a copy, so any change to its
                // elements also changes what GetCurrentFunction reports.
                directrecConf.functionList = this.buttonCustomInfo;

                if (unexpectedError)
                {
                    return ResultCode.GetFunctionInfoFailed;
                }

                return ResultCode.Success;
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }
        }

        /// <summary>
        /// クリックロックの機能のDirectrecインタフェースの実装有無を取得する。
        /// </summary>
        /// <returns>Directrecインタフェースの実装が有の場合：true、無の場合：false </returns>
        public bool IsClickLockSettingSupported()
        {
            uint sensitivity;
            ResultCode result = GetClickLockSetting(out sensitivity);
            // Every result other than UnSupportMethod, including UnExpected, counts as supported.
            if (result == ResultCode.UnSupportMethod)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// クリックロックの感度を取得する
        /// </summary>
        /// <param name="clickLockSensitivity">感度</param>
        /// <returns>実行結果</returns>
		public ResultCode GetClickLockSetting(out uint clickLockSensitivity) {
            clickLockSensitivity = 0U;
            if (directrecInterface == null) {
                return ResultCode.UnSupportMethod;
            }
            try {
                // The COM property read is the only call that can fail here; the out value stays 0
                // unless it succeeds.
                clickLockSensitivity = directrecInterface.ClickLock;
            }
            catch (System.Runtime.InteropServices.COMException con) {
                try {
                    // Only this specific COM error code is mapped to UnSupportMethod; every other
                    // COM error gives UnExpected. The inner try keeps an exception thrown while
                    // reading ErrorCode from escaping.
                    if (con.ErrorCode == -2147155955) {
                        return ResultCode.UnSupportMethod;
                    }
                }
                catch (Exception) {
                }
                return ResultCode.UnExpected;
            }
            catch (Exception) {
                return ResultCode.UnExpected;
            }
            return ResultCode.Success;
        }

        /// <summary>
        /// Directrecから設定可能なボタンリストを取得する
        /// </summary>
        /// <param name="buttonArray">ボタンID配列</param>
        /// <returns>実行結果</returns>
        public ResultCode GetCustomizableButtons(out ButtonID[] buttonArray)
        {
            buttonArray = null;

            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }

            List<ButtonID> retList = new List<ButtonID>();

            byte[] buttonIDList = new byte[MaxNumOfButtonIDs];

            object pKeyCodeList;
            uint buffSize = 0;
            try
            {
                // buffSize is the number of valid entries in the returned array, and only that
                // many are read. Each byte is cast to ButtonID without checking whether the value
                // is defined.
                directrecInterface.GetCustomizableButtons(out pKeyCodeList, MaxNumOfButtonIDs, out buffSize);

                // If the returned object is not a byte array, the cast throws, the catch returns
                // UnExpected, and buttonArray stays null.
                buttonIDList = (byte[])pKeyCodeList;

                for (uint i = 0; i < buffSize; i++)
                {
                    retList.Add((ButtonID)buttonIDList[i]);
                }
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }
            buttonArray = retList.ToArray();
            return ResultCode.Success;
        }

        /// <summary>
        /// Directrecから対応ファンクション一覧を取得する
        /// </summary>
        /// <param name="functionArray">ファンクションID配列</param>
        /// <returns>実行結果</returns>
        public ResultCode GetSupportFunctions(out DirectrecFunctionID[] functionArray)
        {
            functionArray = null;

            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }

            byte[] functionIDList = new byte[MaxNumOfFunctionIDs];

            object pKeyCodeList;
            uint buffSize = 0;
            try
            {
                directrecInterface.GetSupportFunctions(out pKeyCodeList, MaxNumOfFunctionIDs, out buffSize);

                // The preallocated array is replaced by the one the COM call returns. As with
                // buttons, only buffSize entries are converted.
                functionIDList = (byte[])pKeyCodeList;

                functionArray = new DirectrecFunctionID[buffSize];
                for (uint i = 0; i < buffSize; i++)
                {
                    functionArray[i] = (DirectrecFunctionID)functionIDList[i];
                }
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }
            return ResultCode.Success;
        }

        /// <summary>
        /// Directrecのボタンカスタマイズ状態を初期化する
        /// </summary>
        /// <returns>実行結果</returns>
        public ResultCode ResetButtonCustomize()
        {
            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }

            try
            {
                // Only the device is reset here; buttonCustomInfo is not refreshed by this call.
                directrecInterface.ResetButtonCustomize();
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }
            return ResultCode.Success;
        }

        /// <summary>
        /// 指定したボタンのカスタマイズ状態(ボタンに対応するファンクション)を取得する
        /// </summary>
        /// <param name="button">ボタンID</param>
        /// <param name="function">ファンクションID</param>
        /// <returns>実行結果</returns>
        private ResultCode GetCustomButtonID(ButtonID button, out DirectrecFunctionID function)
        {
            function = DirectrecFunctionID.Disable;

            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }

            byte functionByte = 0;
            try
            {
                // The interface's indexer takes the button ID as a byte and returns the function
                // assigned to that button, also as a byte.
                functionByte = directrecInterface[(byte)button];
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }

            function = (DirectrecFunctionID)functionByte;

            // Func_A to Func_E are all reported as Application, so the cache and
            // GetCurrentFunction never return those five values.
            switch (function)
            {
                case DirectrecFunctionID.Func_A:
                case DirectrecFunctionID.Func_B:
                case DirectrecFunctionID.Func_C:
                case DirectrecFunctionID.Func_D:
                case DirectrecFunctionID.Func_E:
                    function = DirectrecFunctionID.Application;
                    break;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// ボリュームコントロールなしの状態にする
        /// </summary>
        /// <returns>実行結果</returns>
        public ResultCode DisableVolumeControl()
        {
            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }

            // drSupportInfo is set only through the SupportFunction setter, so whether this check
            // passes depends on what a caller assigned there earlier.
            if ((this.SupportFunction & SupportDirectrecFunction.VolumeControl) != SupportDirectrecFunction.VolumeControl)
            {
                return ResultCode.UnSupportMethod;
            }

            try
            {
                VolumeControl getVolumeControl = (VolumeControl)directrecInterface.VolumeControl;

                // If the mode is already Disable, nothing is saved, and keepVolumeControl keeps
                // whatever it held before.
                if (getVolumeControl == VolumeControl.Disable)
                {
                    return ResultCode.Success;
                }

                // The current mode is saved before the write. If the write throws, the saved value
                // remains and UnExpected is returned.
                this.keepVolumeControl = getVolumeControl;

                directrecInterface.VolumeControl = (uint)VolumeControl.Disable;
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// ボリュームコントロールの設定状態に戻す
        /// </summary>
        /// <returns>実行結果</returns>
        public ResultCode ResetVolumeControl()
        {
            if (directrecInterface == null)
            {
                return ResultCode.UnSupportInterFace;
            }

            if ((this.SupportFunction & SupportDirectrecFunction.VolumeControl) != SupportDirectrecFunction.VolumeControl)
            {
                return ResultCode.UnSupportMethod;
            }

            // UnSupport marks that nothing has been saved. For example, DisableVolumeControl saves
            // the device's mode, the first ResetVolumeControl writes it back and clears the
            // marker, and a second ResetVolumeControl returns UnSupportInterFace.
            if (this.keepVolumeControl == VolumeControl.UnSupport)
            {
                return ResultCode.UnSupportInterFace;
            }

            try
            {
                directrecInterface.VolumeControl = (uint)this.keepVolumeControl;
                // The marker is cleared only after the write succeeds, so a failed restore can be
                // retried.
                this.keepVolumeControl = VolumeControl.UnSupport;
            }
            catch (Exception)
            {
                return ResultCode.UnExpected;
            }

            return ResultCode.Success;
        }

        /// <summary>
        /// INFOログ出力
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">関数名</param>
        /// <param name="message">メッセージ</param>
        private void LogInfo(string className, string funcName, string message)
        {
            // The loggers are fetched outside the try block. Exceptions thrown while writing the
            // messages are swallowed, so a logging failure does not change the caller's result.
            IDssLog usrLog = LogManager.GetFileLogger(ComponentType.UsrLog);

            IDssLog debugLog = LogManager.GetFileLogger(ComponentType.DebugLog);
            try
            {
                usrLog.Info(className, funcName, message);
                debugLog.Info(className, funcName, message);
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// エラーログ出力
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">関数名</param>
        /// <param name="message">メッセージ</param>
        private void LogError(string className, string funcName, string message)
        {
            // Each message goes to both the user log and the debug log, in that order, as in
            // LogInfo.
            IDssLog usrLog = LogManager.GetFileLogger(ComponentType.UsrLog);

            IDssLog debugLog = LogManager.GetFileLogger(ComponentType.DebugLog);

            try
            {
                usrLog.Error(className, funcName, message);

                debugLog.Error(className, funcName, message);
            }
            catch (Exception)
            {
                ;
            }
        }

        #region IDisposable メンバ

        internal void Dispose()
        {
            //Directrecクラスの解放処理
            ReleaseProcess();
            // The COM object is released and the parent and manager are notified before the hidden
            // control is disposed.
            if (invokeControl != null)
            {
                invokeControl.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Directrecクラスの解放処理
        /// </summary>
        private void ReleaseProcess()
        {
            if (directrecInterface != null)
            {
                try
                {
                    // ReleaseComObject lowers the runtime wrapper's reference count. The field is
                    // set to null even if that call throws, so later calls take their
                    // null-interface paths.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(directrecInterface);
                }
                catch (Exception)
                {
                    System.Diagnostics.Trace.WriteLine("ERR : Release Directrec");
                }
                directrecInterface = null;
            }


            //デバイスクラスに自身を解放することを通知する
            if (null != parentDeviceClass)
            {
                // The parent Device is notified asynchronously on a thread pool thread, with
                // releaseThread passed as the callback state.
                ThreadPool.QueueUserWorkItem(new WaitCallback(parentDeviceClass.RemoveChildReleaseThread), releaseThread);
            }

            //マネージャにスレッドのジョブを完了したことを通知
            DeviceController managerInstance = DeviceController.GetNowInstance();
            if (null != managerInstance)
            {
                managerInstance.RemoveReleaseThread(releaseThread);
            }
        }
    }
}
