/*
 * Wraps a HID button interface. The constructor creates a hidden control whose thread receives
 * callbacks, optionally wraps a tag-configuration interface and forwards its author-ID changes,
 * registers a ButtonNotification and caches the button type. Button changes flow from
 * ButtonNotification on a pool thread into OnButtonEventNotify, which posts them to the control's
 * thread under lockHidAdvise. Dispose sets isReleaseProcess so new callbacks are dropped, then
 * runs DisposeHelper on the control's thread: it disposes the tag device, unregisters and releases
 * the COM interface, disposes the control and removes the release thread from the parent device
 * and controller.
 */
using System;
using System.Collections.Generic;
using weltaro;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// HIDデバイス操作
    /// </summary>
    public partial class HIDDevice
    {
        // クラス名
        private const string CLASS_NAME = "HIDDevice";

        /// <summary>デバイス名(DS5000、DS3400)</summary>
        private enum DeviceName{
            /// <summary>DS5000の場合</summary>
            DS5000 = 0,
            /// <summary>DS3400の場合</summary>
            DS3400
        }
        /// <summary>通知種別</summary>
        public enum AdviseKind
        {
            /// <summary>物理イベント</summary>
            PhysicalEvent = 0,
            /// <summary>論理イベント</summary>
            CustomizeEvent = 1,
        }

        /// <summary>部署変更、施術者変更通知</summary>
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);
        /// <summary>ボタン情報通知</summary>
        public delegate void DelegateButtonEventNotification(object sender, ButtonEventArgs e);

        /// <summary>HIDボタンインターフェイス</summary>
        private IOLDMHIDOperation hidInterface;
        /// <summary>WWタグデバイス</summary>
        private DirectrecDevice directrecDevClass;
        /// <summary>ボタン変更通知登録クッキー</summary>
        private uint cookieAdvise;
        /// <summary>解放スレッド</summary>
        private Thread releaseThread;
        /// <summary>解放処理中</summary>
        private bool isReleaseProcess;
        /// <summary>親デバイス</summary>
        private Device parentDeviceClass;
        /// <summary>Invoke用コントロール</summary>
        private Control invokeControl;
        /// <summary>ボタン通知有効</summary>
        private bool buttonNotifyEnable;
		/// <summary>ボタン情報通知</summary>
		private DelegateButtonEventNotification buttonEventNotification;
        /// <summary>部署変更、施術者変更通知</summary>
        private DelegateAuthorIDChangeNotify authorIDChangeNotify;
		/// <summary>ボタン変更通知</summary>
        private ButtonNotification buttonNotify;
        /// <summary>
        /// Null when either interface was null at construction, and again after DisposeHelper has
        /// run.
        /// </summary>
        public DirectrecDevice directrecDev { get { return directrecDevClass; } }
        /// <summary>
        /// Write-only; also hands the parent to the tag device so both refer to the same parent.
        /// After DisposeHelper has run, only this class is updated because the tag device is then
        /// null.
        /// </summary>
        internal Device parentDevice { set { parentDeviceClass = value; if (directrecDevClass != null) directrecDevClass.parentDevice = value; } }

		/// <summary>
		/// Holds only ButtonType or SliderType; any other reading leaves it UnKnown, so the
		/// interface is queried again on the next GetHIDOperation call.
		/// </summary>
		private ButtonType keepButtonType = ButtonType.UnKnown;
        private ObjectExclusion objectexclusion = new ObjectExclusion();
        private AdviseKind selectAdviseKind;
        public AdviseKind SelectAdviseKind { get { return selectAdviseKind; } set { selectAdviseKind = value; } }

        /// <summary>
        /// Serializes posting a callback in OnButtonEventNotify with the Invoke of DisposeHelper
        /// and the clearing of buttonNotifyEnable in Dispose, so a post happens either before
        /// teardown starts or is skipped afterwards.
        /// </summary>
        private object lockHidAdvise = new object();
        /// <summary>
        /// lockDispose serializes Dispose calls; lockDispose2 separately serializes DisposeHelper,
        /// which is internal and can also be called directly.
        /// </summary>
        private object lockDispose = new object();
        private object lockDispose2 = new object();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hidInfo">HIDボタンインターフェイス</param>
        /// <param name="directrecInfo">WWタグインターフェイス</param>
        public HIDDevice(IOLDMHIDOperation hidInfo, IOLDMDirectrecConfiguration3 directrecInfo)
        {
            // Creating the control here binds it to the constructing thread; BeginInvoke and
            // Invoke later run delegates on that thread, and InvokeRequired in Dispose compares
            // against it.
            invokeControl = new Control();
            invokeControl.CreateControl();

            hidInterface = hidInfo;
            if (hidInterface != null)
            {
                // The tag device is created only when both interfaces are present.
                if (directrecInfo != null)
                {
                    directrecDevClass = new DirectrecDevice(directrecInfo);
                    //部署、施術者変更用通知関数登録
                    directrecDevClass.AuthorIDChangeNotify += new DirectrecDevice.DelegateAuthorIDChangeNotify(OnChangeAuthorID);
                }
            }

            // ボタン変更の通知用
            buttonNotify = new ButtonNotification();
            // Handler and gate are attached before Advise, so even the first callback already has
            // somewhere to go.
            buttonNotify.ButtonEventNotify += new ButtonNotification.DelegateButtonEventNotify(OnButtonEventNotify);
            buttonNotify.IsButtonEventAllow = new ButtonNotification.DelegateIsButtonEvent(AllowButtonEvent);

            // ボタン変更通知用のイベント作成
            if (hidInterface != null)
            {
                try
                {
                    // If Advise throws, buttonNotifyEnable stays false, so OnButtonEventNotify
                    // never posts a callback for this instance.
                    hidInterface.Advise(buttonNotify, out cookieAdvise, 0);
                    buttonNotifyEnable = true;
                }
                catch (Exception) { }
            }

            // ボタン種別を保管
            GetKeepData();
        }

		/// <summary>
		/// Gate handed to ButtonNotification: from the moment Dispose sets isReleaseProcess until
		/// ReleaseProcess clears it, incoming callbacks are dropped before being queued.
		/// </summary>
		private bool AllowButtonEvent()
        {
            return (isReleaseProcess == false);
        }

        /// <summary>
        /// ボタンのタイプ取得
        /// </summary>
        public ResultCode GetHIDOperation(out HIDOperation hidOpeInfo)
        {

            // The out value is reset first, so the no-interface path returns null, never an
            // earlier object.
            hidOpeInfo = null;
            if (hidInterface == null)
            {
                return ResultCode.ClientOryxDirectrec_NO_READER_REGISTERED;
            }

            hidOpeInfo = new HIDOperation();

            // A cached type is returned without touching the interface.
            if (this.keepButtonType != ButtonType.UnKnown)
            {
                hidOpeInfo.buttonType = keepButtonType;
            }
            else
            {
                try
                {
                    // The raw value is cast directly; unlisted values pass through as they are and
                    // are not cached. Example: a reading of SliderType is returned and cached,
                    // while UnKnown is returned with CODE_S_OK and read again next time.
                    hidOpeInfo.buttonType = (ButtonType)hidInterface.ButtonType;
                }
                catch (Exception)
                {
                    hidOpeInfo.buttonType = ButtonType.UnKnown;
                    // On a read failure the caller receives a non-null object with type UnKnown
                    // together with the error code.
                    return ResultCode.CODE_E_GENERAL_ERROR;
                }
                if (hidOpeInfo.buttonType == ButtonType.ButtonType || hidOpeInfo.buttonType == ButtonType.SliderType)
                {
                    keepButtonType = hidOpeInfo.buttonType;
                }
            }
            return ResultCode.CODE_S_OK;
        }

        #region ボタン関連
		/// <summary>ボタン情報を通知するイベント</summary>
		public event HIDDevice.DelegateButtonEventNotification ButtonEventNotify { add { DelegateButtonEventNotification current = buttonEventNotification; DelegateButtonEventNotification expected; do { expected = current; DelegateButtonEventNotification updated = (DelegateButtonEventNotification)Delegate.Combine(current, value); current = System.Threading.Interlocked.CompareExchange(ref buttonEventNotification, updated, expected); } while (current != expected); } remove { DelegateButtonEventNotification current = buttonEventNotification; DelegateButtonEventNotification expected; do { expected = current; DelegateButtonEventNotification updated = (DelegateButtonEventNotification)Delegate.Remove(current, value); current = System.Threading.Interlocked.CompareExchange(ref buttonEventNotification, updated, expected); } while (current != expected); } }
		/// <summary>ボタン情報を通知する</summary>
		/// <param name="e"></param>
		void OnButtonEventNotify(object e)
        {

            // 呼び出し元元が処理開始してすぐ切断すると異常発生があるため
            DeviceController devController = DeviceController.GetNowInstance();

            // These checks are read without the lock and act as an early filter; the ordered check
            // is buttonNotifyEnable under lockHidAdvise. When no controller instance exists or it
            // is ending, the event is dropped silently.
            if (buttonEventNotification != null && invokeControl != null && isReleaseProcess == false && devController != null && devController.endProcess == false)
            {

                // 解放が動いているときはコールバックしない
                try
                {

                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(this.lockHidAdvise, ref lockTaken);

                        // True only after a successful Advise and until Dispose clears it while
                        // holding this same lock.
                        if (buttonNotifyEnable == true)
                        {
                            // Returning here still runs the finally block, so the lock is
                            // released.
                            if (invokeControl.IsDisposed == true)
                            {
                                return;
                            }
                            // BeginInvoke only posts, so the lock is held just for the post; the
                            // handler runs later on the control's thread.
                            invokeControl.BeginInvoke(
                                new MethodInvoker(delegate
                                {

                                    try
                                    {
                                        // ButtonNotification always queues a ButtonEventArgs, so
                                        // the cast holds. An exception from a subscriber is
                                        // swallowed here, but the subscribers after it in the
                                        // multicast list are not called.
                                        buttonEventNotification(this, (ButtonEventArgs)e);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }));
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(this.lockHidAdvise);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region 内部実装 - WWタグ部署/施術者変更

		/// <summary>部署変更、施術者変更を通知するイベント(内部処理用)</summary>
		internal event HIDDevice.DelegateAuthorIDChangeNotify AuthorIDChangeNotify { add { DelegateAuthorIDChangeNotify current = authorIDChangeNotify; DelegateAuthorIDChangeNotify expected; do { expected = current; DelegateAuthorIDChangeNotify updated = (DelegateAuthorIDChangeNotify)Delegate.Combine(current, value); current = System.Threading.Interlocked.CompareExchange(ref authorIDChangeNotify, updated, expected); } while (current != expected); } remove { DelegateAuthorIDChangeNotify current = authorIDChangeNotify; DelegateAuthorIDChangeNotify expected; do { expected = current; DelegateAuthorIDChangeNotify updated = (DelegateAuthorIDChangeNotify)Delegate.Remove(current, value); current = System.Threading.Interlocked.CompareExchange(ref authorIDChangeNotify, updated, expected); } while (current != expected); } }
		/// <summary>部署変更、施術者変更を通知する(内部処理用)</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnChangeAuthorID(object sender, AuthorIDChangeEventArgs e)
        {

            // 発生をそのまま 
            if (authorIDChangeNotify != null)
            {
                // Raised synchronously on the thread that raised the tag device's event, with this
                // HIDDevice as sender in place of the original sender.
                authorIDChangeNotify(this, e);
            }
        }
		#endregion
		internal bool CanRemove()
        {
            // Reference tracking is delegated entirely to objectexclusion.
            return objectexclusion.CanRemove();
        }

        internal uint GetDeviceHandle()
        {
            // Requires parentDevice to have been set beforehand.
            return parentDeviceClass.GetDeviceHandle();
        }
        /// <summary>
        /// 参照カウンタ加算
        /// </summary>
        public int IncrementRef()
        {
            // Returns the count as reported by ObjectExclusion; the same applies to DecrementRef.
            return objectexclusion.IncrementRef();
        }

        /// <summary>
        /// 参照カウンタ減算
        /// </summary>
        public int DecrementRef()
        {
            return objectexclusion.DecrementRef();
        }

        /// <summary>
        /// ボタン変更通知登録解除
        /// </summary>
        public void StopButtonNotification()
        {

            if (hidInterface == null)
            {
                return;
            }

            // A cookie of 0 means nothing is registered, either because Advise failed or because
            // an earlier unregister succeeded, so repeated calls do nothing.
            if (buttonNotify == null || cookieAdvise == 0)
            {
                return;
            }

            UnAdviseButtonNotify();
        }

        /// <summary>
        /// ボタン種別を保管
        /// </summary>
        private void GetKeepData()
        {

            if (hidInterface == null)
            {
                return;
            }

            // Reset first, so a failed read or an unsupported type leaves nothing cached.
            keepButtonType = ButtonType.UnKnown;
            
            ButtonType btnType = ButtonType.UnKnown;
			
            try
            {
				btnType = (ButtonType)hidInterface.ButtonType;
            }
            catch (Exception) { }

            if (btnType == ButtonType.ButtonType || btnType == ButtonType.SliderType)
            {
                keepButtonType = btnType;
            }
        }

        /// <summary>
        /// ボタン変更通知登録解除
        /// </summary>
        private void UnAdviseButtonNotify()
        {
            if (hidInterface != null && buttonNotify != null)
            {

                // ボタン処理が完了するまで待つ
                while (buttonNotify.isButtonEventProcess == true)
                {
                    // Polls every 10 ms, with no timeout, until ButtonNotification clears its busy
                    // flag, so Unadvise never overlaps a callback that is running.
                    Thread.Sleep(10);
                }


                if (cookieAdvise != 0)
                {
                    try
                    {
                        Trace.WriteLine("Button Unadvise");
                        hidInterface.Unadvise(cookieAdvise);
                        // Cleared only after a successful Unadvise; on failure the cookie is kept
                        // and a later call tries again.
                        cookieAdvise = 0;
                        Trace.WriteLine("End Button Unadvise");
                    }
                    catch (Exception)
                    {
                        Trace.WriteLine("ERR! : HID Device Unadvise");
                    }
                }
            }
        }
        #region Dispose
        internal void Dispose()
        {
            LogDebug(CLASS_NAME, "Dispose", "[000] Start");
			bool lockTaken = false;
            try
            {
                Monitor.Enter(lockDispose, ref lockTaken);

                // After a successful release hidInterface is null, so later Dispose calls return
                // here.
                if (hidInterface == null)
                {
                    LogDebug(CLASS_NAME, "Dispose", "インターフェイスなし");
                    LogDebug(CLASS_NAME, "Dispose", "[999] End");
                    return;
                }
                
				// Set first so that AllowButtonEvent and OnButtonEventNotify drop new callbacks
				// while teardown runs.
				isReleaseProcess = true;
				Trace.WriteLine("Start HID Dispose");
				// Off the control's thread, the cleanup is run synchronously through Invoke so the
				// control is disposed on its own thread; on that thread it runs directly.
				if ((invokeControl != null) && (invokeControl.InvokeRequired))
                {
					LogDebug(CLASS_NAME, "Dispose", "[001] DisposeHelper()をInvokeで実行");
					bool lockTaken2 = false;
					try
                    {
                        // While this lock is held, OnButtonEventNotify blocks before posting, and
                        // by the time it acquires the lock buttonNotifyEnable is already false.
                        Monitor.Enter(this.lockHidAdvise, ref lockTaken2);
                        try
                        {
                            invokeControl.Invoke(new Action(delegate()
                            {
                                try
                                {
                                    DisposeHelper();
                                }
                                catch (Exception ex)
                                {
                                    // Failures inside DisposeHelper are only logged; the rest of
                                    // Dispose continues.
                                    LogError(CLASS_NAME, "Dispose", "delegateに失敗\r\n" + ex.Message);
                                }
                            }));
                        }
                        catch (Exception ex)
                        {
                            LogError(CLASS_NAME, "Dispose", "Invokeに失敗\r\n" + ex.Message);
                        }

                        // Cleared after Invoke returns, even when Invoke itself threw.
                        buttonNotifyEnable = false;
                    }
                    finally
                    {
                        if (lockTaken2)
                        {
                            Monitor.Exit(this.lockHidAdvise);
                        }
                    }
					
				}
				else
				{
					LogDebug(CLASS_NAME, "Dispose", "[001] DisposeHelper()を実行");
					DisposeHelper();
				}
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.lockDispose);
                }
            }
            LogDebug(CLASS_NAME, "Dispose", "[999] End");
        }

        internal void DisposeHelper()
        {
            LogDebug(CLASS_NAME, "DisposeHelper", "[000] Start");
            bool lockTaken = false;
            try
            { 
                // Guards DisposeHelper against concurrent direct calls, independently of
                // lockDispose.
                Monitor.Enter(this.lockDispose2, ref lockTaken);

			    if (directrecDevClass != null)
			    {
                    // The tag device is disposed and dropped before the HID interface is released.
                    directrecDevClass.Dispose();
			        directrecDevClass = null;
			    }

                #region リソース解放
                // Unregistering and the COM release happen before the control is disposed.
                ReleaseProcess();
                if (invokeControl != null)
                {
                    // The field is not nulled, so a late OnButtonEventNotify sees IsDisposed and
                    // returns without posting.
                    invokeControl.Dispose();
                }
                #endregion
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this.lockDispose2);
                }
            }
            LogDebug(CLASS_NAME, "DisposeHelper", "[999] End");

        }

        /// <summary>リソース解放処理</summary>
        private void ReleaseProcess()
        {
            Trace.WriteLine("HID ReleaseProcess");
            if (this.hidInterface != null)
            {
                // ボタン変更通知を解除
                this.UnAdviseButtonNotify();
                Trace.WriteLine("HID Release");
                try
                {
                    // HIDのReleaseを実施
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.hidInterface);
                    // Nulled only when ReleaseComObject succeeds; after a failure a later Dispose
                    // finds the interface and tries again.
                    this.hidInterface = null;
                }
                catch (Exception)
                {
                    Trace.WriteLine("ERR : Release HID");
                }
            }
            Trace.WriteLine("HID Release : Marshal.ReleaseComObject");

            // Cleared once release has finished; AllowButtonEvent reads this flag.
            this.isReleaseProcess = false;
            
            if (this.parentDeviceClass != null)
            {
                // The parent's removal runs on a pool thread, so ReleaseProcess does not wait for
                // it; the naming below happens after queueing.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.parentDeviceClass.RemoveChildReleaseThread), this.releaseThread);
                if (this.releaseThread != null && this.releaseThread.Name == null)
                {
                    this.releaseThread.Name = "HIDDevice - releaseThread";
                }
            }
            Trace.WriteLine("HID Release : QueueUserWorkItem");

            DeviceController devController = DeviceController.GetNowInstance();
            if (devController != null)
            {
                // The controller's removal, in contrast, runs synchronously on the current thread.
                devController.RemoveReleaseThread(this.releaseThread);
            }
            Trace.WriteLine("HID Release : devController.RemoveReleaseThread(this.releaseThread);");
        }

        #endregion
        #region 運用ソフトログ出力
        /// <summary>
        /// ログ出力処理（情報系ログ）
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">メソッド名</param>
        /// <param name="message">ログメッセージ</param>
        private void LogInfo(string className, string funcName, string message)
        {
            // Both loggers come from GetFileLogger with different component types. Only writing is
            // inside the try, so an exception from GetFileLogger itself propagates to the caller.
            DSS.DSSLogger.IDssLog fileLogger = DSS.DSSLogger.LogManager.GetFileLogger(DSS.DSSLogger.ComponentType.DeviceManager);
            DSS.DSSLogger.IDssLog traceLogger = DSS.DSSLogger.LogManager.GetFileLogger(DSS.DSSLogger.ComponentType.TraceLoggger);

            try
            {
                fileLogger.Info(className, funcName, message);
                traceLogger.Info(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ログ出力処理（エラーログ）
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">メソッド名</param>
        /// <param name="message">ログメッセージ</param>
        private void LogError(string className, string funcName, string message)
        {            
            // Same pattern as LogInfo at error level: write failures are swallowed, logger lookup
            // failures are not.
            DSS.DSSLogger.IDssLog fileLogger = DSS.DSSLogger.LogManager.GetFileLogger(DSS.DSSLogger.ComponentType.DeviceManager);
            DSS.DSSLogger.IDssLog traceLogger = DSS.DSSLogger.LogManager.GetFileLogger(DSS.DSSLogger.ComponentType.TraceLoggger);

            try
            {
                fileLogger.Error(className, funcName, message);
                traceLogger.Error(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        

        /// <summary>
        /// ログ出力処理（デバッグログ）
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="funcName">メソッド名</param>
        /// <param name="message">ログメッセージ</param>
        private void LogDebug(string className, string funcName, string message)
        {                        
            // Same pattern at debug level; Dispose and DisposeHelper rely on it for their Start
            // and End markers.
            DSS.DSSLogger.IDssLog fileLogger = DSS.DSSLogger.LogManager.GetFileLogger(DSS.DSSLogger.ComponentType.DeviceManager);
            DSS.DSSLogger.IDssLog traceLogger = DSS.DSSLogger.LogManager.GetFileLogger(DSS.DSSLogger.ComponentType.TraceLoggger);

            try
            {
                fileLogger.Debug(className, funcName, message);
                traceLogger.Debug(className, funcName, message);

            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
