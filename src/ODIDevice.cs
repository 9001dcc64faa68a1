/*
 * Wraps a device-manager COM interface and builds three wrappers over it: recorder information,
 * system information and dealer options. The constructor first creates a hidden control bound to
 * the calling thread. It then builds the recorder wrapper before the system wrapper, because the
 * system wrapper takes it. The system wrapper's AuthorID and active-media change events are
 * forwarded to subscribers through that control, waiting up to two seconds for each handler.
 * ResetAll resets the device and raises both events itself. Dispose releases the wrappers, the COM
 * interface and the control in the reverse of their creation order.
 */
namespace DSS.DeviceOperation
{
    #region <<using>>
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using DSS.DSSLogger;
    using weltaro;

    #endregion << using >>

    /// <summary>
    /// Supports the dealer option for ODI.
    /// </summary>
    public class ODIDevice
    {
        #region [Declare]

        #region <<Constant>>
        /// <summary>
        /// Passed as the class-name argument to every log call made from Dispose.
        /// </summary>
        const string CLASS_NAME = "ODIDevice";
        /// <summary>
        /// Each width repeats the byte 0xFA, so the ushort and uint forms are this byte value
        /// filling every byte of the wider type.
        /// </summary>
        public const byte ODI_UNSUPPORT_BYTE_VALUE = 0xFA;
        public const ushort ODI_UNSUPPORT_USHORT_VALUE = 0xFAFA;
        public const uint ODI_UNSUPPORT_UINT_VALUE = 0xFAFAFAFA;
        #endregion

        #region <<Local Class>>
        /// <summary>
        /// Notifies the AuthorID change event.
        /// </summary>
        /// <param name="sender">sendar</param>
        /// <param name="e">event infomation</param>
        public delegate void DelegateAuthorIDChangeNotify(object sender, AuthorIDChangeEventArgs e);

        /// <summary>
        /// Notifies the active media change.
        /// </summary>
        /// <param name="sender">Event of media change</param>
        /// <param name="e">Information of media change</param>
        public delegate void DelegateChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e);
        #endregion << Local Class >>

        #region <<Class local variable>>
        /// <summary>
        /// Set once in the constructor and released in Dispose. When it is null, no wrapper is
        /// built and ResetAll returns ERR_FATAL.
        /// </summary>
        private IOLDMMinozaDeviceInfo2 olympusDeviceInterface;

        // Recorder
        private RecorderInformation recorderInfoClass;

        // System
        private SystemInformation systemInfoClass;

        // Dealer Option
        private DealerOption dealerOptionInfoClass;

        // For Thread-Safe update.
        private Control invokeControl;
        #endregion

        /// <summary>
        /// Event of AuthorID change
        /// </summary>
        private DelegateAuthorIDChangeNotify authorIDChangeNotify;

        /// <summary>
        /// Raise the AuthorID change event.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">AuthorID change event argument.</param>
        private void OnChangeAuthorID(object sender, AuthorIDChangeEventArgs e)
        {
            // There is delegate.
            if (authorIDChangeNotify != null
                && this.invokeControl != null
                && this.invokeControl.Created
                )
            {
                // BeginInvoke throws if the control's handle is gone after the Created check, and
                // that exception is swallowed here. A failed notification therefore never reaches
                // SystemInformation, which raised the event.
                try
                {
                    // Raise event.
                    IAsyncResult result
                        = this.invokeControl.BeginInvoke((MethodInvoker)delegate()
                        {
                            // Runs on the control's thread, so a handler exception is caught there
                            // instead of breaking that thread's message loop.
                            try
                            {
                                // Subscribers see this ODIDevice as sender, not the
                                // SystemInformation instance passed in as sender.
                                authorIDChangeNotify(this, e);
                            }
                            catch (Exception ex)
                            {
                                // Nothing to do.
                            }
                        });
                    // Blocks the raising thread for at most 2000 ms until the handler finishes.
                    // The timeout result is ignored, so a slow handler only delays the caller and
                    // is never cancelled.
                    result.AsyncWaitHandle.WaitOne(2000, false); // 2sec timeout
                }
                catch (Exception ex)
                {
                    // Nothing to do.
                }
            }
        }

        /// <summary>
        /// Event of active media change
        /// </summary>
        private DelegateChangeActiveMedia activeMediaChangeNotify;

        /// <summary>
        /// Raise the event of media change.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Event argument.</param>
        private void OnChangeActiveMedia(object sender, ActiveMediaChangeEventArgs e)
        {
            // There is delegate.
            if (activeMediaChangeNotify != null
                && this.invokeControl != null
                && this.invokeControl.Created
                )
            {
                // Same dispatch pattern as OnChangeAuthorID: any failure of BeginInvoke is
                // swallowed so the system wrapper's raiser keeps running.
                try
                {
                    // Raise event.
                    IAsyncResult result
                        = this.invokeControl.BeginInvoke((MethodInvoker)delegate()
                        {
                            // Catches handler exceptions on the control's thread.
                            try
                            {
                                // Sender is replaced by this ODIDevice, as for the AuthorID event.
                                activeMediaChangeNotify(this, e);
                            }
                            catch (Exception ex)
                            {
                                // Nothing to do.
                            }
                        });
                    // Waits up to 2000 ms for the handler; on timeout execution continues without
                    // any signal.
                    result.AsyncWaitHandle.WaitOne(2000, false); // 2sec timeout
                }
                catch (Exception ex)
                {
                    // Nothing to do.
                }
            }
        }
        #endregion << Declare >>

        #region <<Constructor & Destructor>>
        /// <summary>
        /// Initialize an instance of <see cref="ODIDevice"/> class.
        /// </summary>
        /// <param name="olympusDeviceInfo">Interface of olympus device manager.</param>
        public ODIDevice(IOLDMMinozaDeviceInfo2 olympusDeviceInfo)
        {
            // For Thread-Safe update.
            invokeControl = new System.Windows.Forms.Control();
            // Forces handle creation so Created is true and BeginInvoke has a handle to post to.
            // Forwarded handlers then run on the thread that called this constructor, which needs
            // a message loop.
            invokeControl.CreateControl();

            // Stored before the Create methods run, because each of them reads this field.
            this.olympusDeviceInterface = olympusDeviceInfo;

            // With a null interface all three wrappers stay null, and the matching properties
            // return null.
            if (this.olympusDeviceInterface != null)
            {
                // Order matters: CreateSystemInfo passes recorderInfoClass to SystemInformation,
                // so the recorder wrapper must exist first.
                this.CreateRecorderInfo();
                this.CreateSystemInfo();
                // Queries the device interface separately for each dealer-option COM interface, so
                // this step works even if the first two wrappers were built.
                this.CreateDealerOptionInfo();
            }
        }

        /// <summary>
        /// Create recorder parameter.
        /// </summary>
        private void CreateRecorderInfo()
        {
            this.recorderInfoClass = new RecorderInformation(this.olympusDeviceInterface);
        }

        /// <summary>
        /// Create system parameter.
        /// </summary>
        private void CreateSystemInfo()
        {
            // Receives the recorder wrapper built just before, shared between both wrappers.
            this.systemInfoClass = new SystemInformation(this.olympusDeviceInterface, this.recorderInfoClass);

            // Links the system wrapper's events to the private raisers, which forward them to this
            // class's subscribers.
            this.systemInfoClass.AuthorIDChangeNotify += new SystemInformation.DelegateAuthorIDChangeNotify(OnChangeAuthorID);
            this.systemInfoClass.ActiveMediaChangeNotify += new SystemInformation.DelegateChangeActiveMedia(OnChangeActiveMedia);
        }

        /// <summary>
        /// Create dealer option parameter.
        /// </summary>
        private void CreateDealerOptionInfo()
        {
            // Reused as the out value for every query below. GetInterfaceFromSDK resets it to Zero
            // at the start of each call.
            IntPtr pUnknown = IntPtr.Zero;
            bool bResult = false;

            COLDMFunctionCustomizeInfo functionCustomizeInfo = null;
            // Each of the five queries is independent; a failed query leaves its local null and
            // the others still run.
            bResult = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMFunctionCustomizeInfo, out pUnknown);
            if (bResult && pUnknown != IntPtr.Zero)
            {
                // The runtime callable wrapper takes its own COM reference here. The reference
                // returned by the query is then released on the next line, so only the wrapper
                // keeps the object alive.
                functionCustomizeInfo = (COLDMFunctionCustomizeInfo)Marshal.GetObjectForIUnknown(pUnknown);
                Marshal.Release(pUnknown);
            }

            // Same query, wrap and release sequence for the customize-button interface.
            COLDMCustomizeButtonInfo customizeButtonInfo = null;
            bResult = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMCustomizeButtonInfo, out pUnknown);
            if (bResult && pUnknown != IntPtr.Zero)
            {
                customizeButtonInfo = (COLDMCustomizeButtonInfo)Marshal.GetObjectForIUnknown(pUnknown);
                Marshal.Release(pUnknown);
            }

            // Same sequence for the foot-pedal interface.
            COLDMFootPedalOperation footPedalOperation = null;
            bResult = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMFootPedalOperation, out pUnknown);
            if (bResult && pUnknown != IntPtr.Zero)
            {
                footPedalOperation = (COLDMFootPedalOperation)Marshal.GetObjectForIUnknown(pUnknown);
                Marshal.Release(pUnknown);
            }

            // Same sequence for the option-item-name-table interface.
            COLDMOptionItemNameTable optionItemNameTable = null;
            bResult = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMOptionItemNameTable, out pUnknown);
            if (bResult && pUnknown != IntPtr.Zero)
            {
                optionItemNameTable = (COLDMOptionItemNameTable)Marshal.GetObjectForIUnknown(pUnknown);
                Marshal.Release(pUnknown);
            }

            // Same sequence for the greeting-message-table interface.
            COLDMGreetingMessageTable greetingMessageTable = null;
            bResult = this.GetInterfaceFromSDK(DeviceManagerID.IID_IOLDMGreetingMessageTable, out pUnknown);
            if (bResult && pUnknown != IntPtr.Zero)
            {
                greetingMessageTable = (COLDMGreetingMessageTable)Marshal.GetObjectForIUnknown(pUnknown);
                Marshal.Release(pUnknown);
            }

            // Creates when COM interface is available.
            if (functionCustomizeInfo != null
                || customizeButtonInfo != null
                || footPedalOperation != null
                || optionItemNameTable != null
                || greetingMessageTable != null
                )
            {
                // Built when at least one interface was obtained, passing null for any that
                // failed. Example: only the foot-pedal query succeeds, so DealerOption gets four
                // nulls and one object. If all five fail, the field stays null.
                this.dealerOptionInfoClass
                    = new DealerOption(functionCustomizeInfo, customizeButtonInfo, footPedalOperation, optionItemNameTable, greetingMessageTable);
            }
        }

        /// <summary>
        /// Gets the interface from olympus device manager.
        /// </summary>
        /// <param name="id">Interface ID.</param>
        /// <param name="ppUnknown">Interface parameter.</param>
        /// <returns>True: Succcess, False: Failure</returns>
        private bool GetInterfaceFromSDK(System.Guid id, out IntPtr ppUnknown)
        {
            // Assigned first so every early return hands back Zero.
            ppUnknown = IntPtr.Zero;

            if (this.olympusDeviceInterface == null)
            {
                // Get Interface Question NG End
                return false;
            }

            try
            {
                // The GUID is passed by ref as the COM signature requires. Guid is a struct and id
                // is this method's own copy, so the caller's value is never changed.
                this.olympusDeviceInterface.QueryODIInterface(ref id, out ppUnknown);
                // A call that returns without error but yields no pointer still counts as failure.
                if (ppUnknown == IntPtr.Zero)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Cleared again so a throwing call never leaves a value in the out parameter.
                ppUnknown = IntPtr.Zero;
                return false;
            }
        }
        #endregion << Constructor & Destructor >>

        #region <<Class Value>>
        /// <summary>
        /// Gets information of recorder.
        /// </summary>
        public RecorderInformation recorderInfo
        {
            get
            {
                // Null when the constructor got no device interface, and again after Dispose.
                return this.recorderInfoClass;
            }
        }

        /// <summary>
        /// Gets information of system.
        /// </summary>
        public SystemInformation systemInfo
        {
            get
            {
                // Null in the same cases as recorderInfo. Its events are the source of the
                // forwarded notifications.
                return this.systemInfoClass;
            }
        }

        /// <summary>
        /// Gets information of dealer option.
        /// </summary>
        public DealerOption dealerOptionInfo
        {
            get
            {
                // Also null when none of the five dealer-option interfaces could be obtained.
                return this.dealerOptionInfoClass;
            }
        }
        #endregion << Class Value >>

        #region <<Event>>
        /// <summary>
        /// Event of AuthorID change
        /// </summary>
        internal event DelegateAuthorIDChangeNotify AuthorIDChangeNotify
        {
            // Combines into the backing delegate read by OnChangeAuthorID and ResetAll.
            add
            {
                this.authorIDChangeNotify += value;
            }
            remove
            {
                this.authorIDChangeNotify -= value;
            }
        }

        /// <summary>
        /// Event of active media change.
        /// </summary>
        public event DelegateChangeActiveMedia ActiveMediaChangeNotify
        {
            // Public, unlike the AuthorID event; handlers combine into the delegate used by
            // OnChangeActiveMedia and ResetAll.
            add
            {
                this.activeMediaChangeNotify += value;
            }
            remove
            {
                this.activeMediaChangeNotify -= value;
            }
        }
        #endregion << Event >>

        /// <summary>
        /// Reset all.
        /// </summary>
        /// <returns></returns>
        public ResultCode ResetAll()
        {
            // ERR_FATAL means no interface was ever supplied; ERR_UNEXPECTED below means the COM
            // reset call itself threw.
            if (olympusDeviceInterface == null)
            {
                return ResultCode.ERR_FATAL;
            }

            try
            {
                // The device is reset before any event is raised, so handlers observe the
                // post-reset state.
                olympusDeviceInterface.Reset();
            }
            catch (Exception ex)
            {
                return ResultCode.ERR_UNEXPECTED;
            }

            // Event execution.
            if (this.authorIDChangeNotify != null
                && this.invokeControl != null
                && this.invokeControl.Created
                )
            {
                // ResetAll builds its own event args rather than waiting for the system wrapper to
                // raise the change.
                AuthorIDChangeEventArgs e = new AuthorIDChangeEventArgs("");

                // Same dispatch as OnChangeAuthorID: BeginInvoke failures are swallowed.
                try
                {
                    // Raise event.
                    IAsyncResult result
                        = this.invokeControl.BeginInvoke((MethodInvoker)delegate()
                        {
                            try
                            {
                                // Handler exceptions are caught on the control's thread.
                                authorIDChangeNotify(this, e);
                            }
                            catch (Exception ex)
                            {
                                // Nothing to do.
                            }
                        });
                    // Waits at most 2000 ms before moving on to the media event.
                    result.AsyncWaitHandle.WaitOne(2000, false); // 2sec timeout
                }
                catch (Exception ex)
                {
                    // Nothing to do.
                }
            }

            // Event execution.
            if (this.activeMediaChangeNotify != null)
            {
                // Gets active media.
                MediaSetting activeMedia = MediaSetting.UnSupport;
                // If the system wrapper or its system3Info is missing, the event carries
                // MediaSetting.UnSupport. The result of GetActiveMedia is not checked, so whatever
                // it writes to activeMedia is sent.
                if (this.systemInfo != null && this.systemInfo.system3Info != null)
                {
                    this.systemInfo.system3Info.GetActiveMedia(out activeMedia);
                }

                // The media is read before this check, so the device is queried even when the
                // event cannot be dispatched.
                if (this.invokeControl != null
                    && this.invokeControl.Created
                    )
                {
                    // Execute.
                    ActiveMediaChangeEventArgs e = new ActiveMediaChangeEventArgs(activeMedia);

                    // BeginInvoke failures are swallowed here as well.
                    try
                    {
                        // Raise event.
                        IAsyncResult result
                            = this.invokeControl.BeginInvoke((MethodInvoker)delegate()
                            {
                                try
                                {
                                    // Runs on the control's thread with this ODIDevice as sender.
                                    activeMediaChangeNotify(this, e);
                                }
                                catch (Exception ex)
                                {
                                    // Nothing to do.
                                }
                            });
                        // The second 2000 ms wait, so ResetAll can block for about four seconds in
                        // total.
                        result.AsyncWaitHandle.WaitOne(2000, false); // 2sec timeout
                    }
                    catch (Exception ex)
                    {
                        // Nothing to do.
                    }
                }
            }

            // Returned even if either notification timed out, failed or was skipped.
            return ResultCode.SUCCESS;
        }

        #region <<Interface IDisposable>>
        /// <summary>
        /// Dispose method.
        /// </summary>
        internal void Dispose()
        {
            // Disposal runs in the reverse of creation order. Wrappers built from the device
            // interface are disposed before it is released, and the system wrapper before the
            // recorder wrapper it holds.
            this.LogDebug(CLASS_NAME, "Dispose", "[000] Start");

            // dealer-option.
            this.LogDebug(CLASS_NAME, "Dispose", "[001] dealerOptionInfoClass");
            // Each wrapper is nulled after disposal, so a second Dispose call skips it.
            if (this.dealerOptionInfoClass != null)
            {
                this.dealerOptionInfoClass.Dispose();
                this.dealerOptionInfoClass = null;
            }

            // System
            this.LogDebug(CLASS_NAME, "Dispose", "[002] systemInfoClass");
            // The system wrapper's event subscriptions to this instance are not removed here; it
            // is only disposed and dropped.
            if (this.systemInfoClass != null)
            {
                this.systemInfoClass.Dispose();
                this.systemInfoClass = null;
            }

            // Recorder
            this.LogDebug(CLASS_NAME, "Dispose", "[003] recorderInfoClass");
            // Disposed after the system wrapper, which was given this object.
            if (this.recorderInfoClass != null)
            {
                this.recorderInfoClass.Dispose();
                this.recorderInfoClass = null;
            }

            // Release the device interface.
            this.LogDebug(CLASS_NAME, "Dispose", "[004] olympusDeviceInterface");
            if (this.olympusDeviceInterface != null)
            {
                try
                {
                    // Decrements the runtime wrapper's reference count on the device interface.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.olympusDeviceInterface);
                    // Nulled only when the release succeeds; after an exception the field still
                    // holds the interface.
                    this.olympusDeviceInterface = null;
                }
                catch (Exception ex)
                {
                    // Nothing to do.
                    Trace.WriteLine("ERR : Release ODI");
                    // Written to both SYSTEM and CRASH loggers through LogError.
                    this.LogError(CLASS_NAME, "Dispose", "[004] olympusDeviceInterface FALE\r\n" + ex.Message);
                }
            }

            if (this.invokeControl != null)
            {
                // Done last, after every wrapper that could raise events through it is gone; the
                // field itself is not nulled.
                this.invokeControl.Dispose();
            }

            this.LogDebug(CLASS_NAME, "Dispose", "[999] End");
        }
        #endregion << Interface IDispose >>

        #region <<Log method>>

        /// <summary>
        /// Log method(INFO)
        /// </summary>
        /// <param name="className">Class name</param>
        /// <param name="funcName">Function name.</param>
        /// <param name="message">Message.</param>
        private void LogInfo(string className, string funcName, string message)
        {
            // Every message goes to both the SYSTEM and CRASH file loggers. Only the two writes
            // are inside the try, not the logger lookups.
            IDssLog systemLogger = LogManager.GetFileLogger(ComponentType.SYSTEM);
            IDssLog crashLogger = LogManager.GetFileLogger(ComponentType.CRASH);

            try
            {
                systemLogger.Info(className, funcName, message);
                crashLogger.Info(className, funcName, message);
            }
            catch (Exception ex)
            {
                // Nothing to do.
            }
        }

        /// <summary>
        /// Log method(Error)
        /// </summary>
        /// <param name="className">Class name</param>
        /// <param name="funcName">Function name.</param>
        /// <param name="message">Message.</param>
        private void LogError(string className, string funcName, string message)
        {
            // Same two-logger pattern at Error level, used when releasing the device interface
            // fails.
            IDssLog systemLogger = LogManager.GetFileLogger(ComponentType.SYSTEM);
            IDssLog crashLogger = LogManager.GetFileLogger(ComponentType.CRASH);

            try
            {
                systemLogger.Error(className, funcName, message);
                crashLogger.Error(className, funcName, message);
            }
            catch (Exception ex)
            {
                // Nothing to do.
            }
        }

        /// <summary>
        /// Log method(Debug)
        /// </summary>
        /// <param name="className">Class name</param>
        /// <param name="funcName">Function name.</param>
        /// <param name="message">Message.</param>
        private void LogDebug(string className, string funcName, string message)
        {
            // Same two-logger pattern at Debug level, used for the Dispose step markers.
            IDssLog systemLogger = LogManager.GetFileLogger(ComponentType.SYSTEM);
            IDssLog crashLogger = LogManager.GetFileLogger(ComponentType.CRASH);

            try
            {
                systemLogger.Debug(className, funcName, message);
                crashLogger.Debug(className, funcName, message);
            }
            catch (Exception ex)
            {
                // Nothing to do.
            }
        }
        #endregion << Log Method >>
    }
}
