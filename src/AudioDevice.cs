/*
 * Wraps one audio control interface object for a device and exposes operations that get or set
 * microphone sensitivity, LED control mode, LED switch state and the DirectrecII LEDs, each
 * reporting through a ResultCode instead of throwing. The single-property getters and setters
 * first test that the interface field is not null (DEVICE_OPEN_ERROR), then test the
 * SupportAudioFunction flags given at construction (NOT_SUPPORT_METHOD), and turn any exception
 * from the interface into UNEXPECTED_ERROR. An ObjectExclusion reference counter lets owners
 * decide through CanRemove when the object may be released. Dispose releases the COM object and
 * nulls the field, so later calls report DEVICE_OPEN_ERROR.
 */
using System;
using weltaro;
using DSS.DSSLogger;

namespace DSS.DeviceOperation
{
    public partial class AudioDevice
    {
        /// <summary>
        /// Passed as the class name argument to the logging helpers.
        /// </summary>
        private const string CLASS_NAME = "AudioDevice";

        /// <summary>
        /// Becomes null after Dispose; each device operation tests it before touching the device.
        /// </summary>
        IOLDMAudioControl2 audioControlInterface;
        DeviceTypeKind deviceType;
        /// <summary>
        /// Bit flags; a feature counts as supported only when all bits of its flag are set, tested
        /// as (supportInfo &amp; flag) == flag.
        /// </summary>
        SupportAudioFunction supportInfo;

        /// <summary>
        /// Holds the reference count behind IncrementRef, DecrementRef and CanRemove; each
        /// AudioDevice gets its own counter.
        /// </summary>
        ObjectExclusion objectexclusion = new ObjectExclusion();

        /// <summary>
        /// AudioDevice class constractr
        /// </summary>
        /// <param name="audioInterface">interface object</param>
        /// <param name="type">device type</param>
        /// <param name="support">Information of Supporting Optional Function for audio</param>
        public AudioDevice(IOLDMAudioControl2 audioInterface, DeviceTypeKind type, SupportAudioFunction support)
        {
            // No null check: a null interface is accepted here and shows up later as
            // DEVICE_OPEN_ERROR from each operation.
            this.audioControlInterface = audioInterface;

            this.deviceType = type;
            this.supportInfo = support;
        }

        /// <summary>
        /// Whether Release is possible or not.
        /// </summary>
        /// <returns>true:poissible false:impossible</returns>
        internal bool CanRemove()
        {
           // The removal decision is left entirely to the reference counter.
           return this.objectexclusion.CanRemove();
        }

        /// <summary>
        /// Increment internal reference count
        /// </summary>
        /// <returns>internal reference count value</returns>
        public int IncrementRef()
        {
            return objectexclusion.IncrementRef();
        }

        /// <summary>
        /// Decrement internal reference count
        /// </summary>
        /// <returns>internal reference count value</returns>
        public int DecrementRef()
        {
            return objectexclusion.DecrementRef();
        }

        /// <summary>
        /// Get Mic sense
        /// </summary>
        /// <param name="micSense">if success, mic sense is assigned. if fail, DefaultMicSense.</param>
        public ResultCode GetMicSense(out AudioRecSense micSense)
        {
            // The out parameter must be assigned before any return, so Dictation is what the
            // caller receives on every failure path.
            micSense = AudioRecSense.Dictation;

            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support Check
            if ((supportInfo & SupportAudioFunction.MicSenseDefault) != SupportAudioFunction.MicSenseDefault)
            {
                // Returned without touching the device when the MicSenseDefault bit is absent;
                // micSense stays Dictation.
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            // The device value is cast to the enum without a range check, so an unknown code
            // becomes an unnamed AudioRecSense value.
            try
            {
                // Get MicSense
                micSense = (AudioRecSense)audioControlInterface.MicSense;
            }
            catch (Exception exp)
            {
                // The exception detail is discarded; the caller only sees UNEXPECTED_ERROR and
                // micSense keeps its Dictation default.
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Set Mic sense
        /// </summary>
        /// <param name="micSense">Mic Sense Setting</param>
        public ResultCode SetMicSense(AudioRecSense micSense)
        {
            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support Check
            if ((supportInfo & SupportAudioFunction.MicSenseDefault) != SupportAudioFunction.MicSenseDefault)
            {
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            // Rejects one combination before any write. Example: deviceType MinozaDirectrec,
            // supportInfo without MicSenseVoiceRecog, micSense VoiceRecognitionOrCloseTalk gives
            // INVALID_PARAMETER; the same request with that flag set, or on another device type,
            // is written.
            if (deviceType == DeviceTypeKind.MinozaDirectrec &&
                (supportInfo & SupportAudioFunction.MicSenseVoiceRecog) != SupportAudioFunction.MicSenseVoiceRecog &&
                micSense == AudioRecSense.VoiceRecognitionOrCloseTalk)
            {
                // Direct Rec 1st Type doesn't Support VoiceRecognition
                return ResultCode.INVALID_PARAMETER;
            }

            // The enum's numeric value is written to the device as a uint.
            try
            {
                // Set MicSense
                audioControlInterface.MicSense = (uint)micSense;
            }
            catch (Exception exp)
            {
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Get LED setting
        /// </summary>
        /// <param name="ledMode">If success, LED Mode is assigned, If fail, LED Mode is "Unsupported" is assigned.</param>
        public ResultCode GetLEDControlMode(out LEDControlMode ledMode)
        {
            // Device is the value seen on the null-interface and exception paths, while an
            // unsupported device gets UnSupport, so callers can tell the unsupported case apart.
            ledMode = LEDControlMode.Device;

            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support Check
            if ((supportInfo & SupportAudioFunction.LEDCtrlMode) != SupportAudioFunction.LEDCtrlMode)
            {
                // Only this path reports UnSupport; the flag checked is LEDCtrlMode.
                ledMode = LEDControlMode.UnSupport;
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            try
            {
                // Get LEDCtrlMode
                ledMode = (LEDControlMode)audioControlInterface.LEDCtrlMode;
            }
            catch (Exception exp)
            {
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Set LED setting
        /// </summary>
        /// <param name="ledMode">LED Mode Setting.</param>
        public ResultCode SetLEDControlMode(LEDControlMode ledMode)
        {
            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support Check
            if ((supportInfo & SupportAudioFunction.LEDCtrlMode) != SupportAudioFunction.LEDCtrlMode)
            {
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            try
            {
                // Set LEDCtrlMode
                audioControlInterface.LEDCtrlMode = (uint)ledMode;
            }
            catch (Exception exp)
            {
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Get LED switching condition
        /// </summary>
        /// <param name="ledSwitch">If success, LED Switch is assigned, If fail, LED Switch is "Unsupported" is assigned.</param>
        public ResultCode GetLEDSwitchCondition(out LEDSwitchCondition ledSwitch)
        {
            // Off is left on the null-interface and exception paths; UnSupport only when the
            // DvrLedStatus bit is missing.
            ledSwitch = LEDSwitchCondition.Off;

            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support Check
            if ((supportInfo & SupportAudioFunction.DvrLedStatus) != SupportAudioFunction.DvrLedStatus)
            {
                ledSwitch = LEDSwitchCondition.UnSupport;
                return ResultCode.NOT_SUPPORT_METHOD;
            }
            
            try
            {
                // Get LED Switch
                ledSwitch = (LEDSwitchCondition)audioControlInterface.LEDSwitch;
            }
            catch (Exception exp)
            {
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Set LED switching condition
        /// </summary>
        /// <param name="ledSwitch">LED Switch Setting.</param>
        public ResultCode SetLEDSwitchCondition(LEDSwitchCondition ledSwitch)
        {
            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support Check
            if ((supportInfo & SupportAudioFunction.LEDCtrlMode) != SupportAudioFunction.LEDCtrlMode ||
                (supportInfo & SupportAudioFunction.DvrLedStatus) != SupportAudioFunction.DvrLedStatus)
            {
                // Both flags are required because this method reads and may rewrite the control
                // mode as well as the switch.
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            // Starts as UnSupport so that if reading the mode throws, the catch block sees a
            // non-Device value and attempts no restore.
            LEDControlMode tempControlMode = LEDControlMode.UnSupport;
            try
            {
                // The switch is written only while the mode is PC. Example: mode Device gives
                // writes PC, switch, Device; mode PC gives the switch write alone.
                tempControlMode = (LEDControlMode)audioControlInterface.LEDCtrlMode;

                if (tempControlMode == LEDControlMode.Device)
                {
                    // Set LEDCtrlMode
                    audioControlInterface.LEDCtrlMode = (uint)LEDControlMode.PC;
                }

                // Set LEDSwitch
                audioControlInterface.LEDSwitch = (uint)ledSwitch;

                // Puts the mode back to Device so the caller's mode setting is unchanged after the
                // switch write.
                if (tempControlMode == LEDControlMode.Device)
                {
                    // Set LEDCtrlMode
                    audioControlInterface.LEDCtrlMode = (uint)LEDControlMode.Device;
                }
            }
            catch (Exception exp)
            {
                // Reached when the PC write, the switch write or the restore failed after Device
                // was read; the restore is tried once more and its own failure is swallowed so
                // UNEXPECTED_ERROR is still returned.
                if (tempControlMode == LEDControlMode.Device)
                {
                    try
                    {
                        // 一時的に PC 制御にした LEDCtrlMode を戻す
                        audioControlInterface.LEDCtrlMode = (uint)LEDControlMode.Device;
                    }
                    catch (Exception)
                    {
                    }
                }
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }

        /// <summary>
        /// Change LED state to Directrec 2
        /// </summary>
        /// <param name="conditionType">Relationship of each Lamp and the operation status of the DVR</param>
        /// <returns>Processing result</returns>

        public ResultCode ChangeLedForDirectrecII(DrLedConditionType conditionType)
        {
            // Only the null check is done here; no support flag is tested in this method, and
            // results from the two LED setters are returned as they are.
            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Set temporary type for each var
            DrLEDColor tmpDrLEDColor = DrLEDColor.UnSupport;
            DrLEDSwitchStatus tmpRecLED = DrLEDSwitchStatus.UnSupport;
            DrLEDSwitchStatus tmpInsertLED = DrLEDSwitchStatus.UnSupport;
            
            // Any conditionType outside the five cases leaves all three values at UnSupport.
            switch( conditionType )
            { 
                // Off
                case DrLedConditionType.Off:
                    tmpDrLEDColor = DrLEDColor.Red;
                    tmpRecLED = DrLEDSwitchStatus.Off;
                    tmpInsertLED = DrLEDSwitchStatus.Off;
                    break;
                
                // Rec
                case DrLedConditionType.Rec:
                    tmpDrLEDColor = DrLEDColor.Red;
                    tmpRecLED = DrLEDSwitchStatus.On;
                    tmpInsertLED = DrLEDSwitchStatus.Off;
                    break;
                
                // InsertStop
                case DrLedConditionType.InsertStop:
                    tmpDrLEDColor = DrLEDColor.Red;
                    tmpRecLED = DrLEDSwitchStatus.Off;
                    tmpInsertLED = DrLEDSwitchStatus.BlinkQuick;
                    break;
                
                // InsertRec
                case DrLedConditionType.InsertRec:
                    tmpDrLEDColor = DrLEDColor.Green;
                    tmpRecLED = DrLEDSwitchStatus.On;
                    tmpInsertLED = DrLEDSwitchStatus.On;
                    break;
                
                // VerbalRec
                case DrLedConditionType.VerbalRec:
                    tmpDrLEDColor = DrLEDColor.Blue;
                    tmpRecLED = DrLEDSwitchStatus.On;
                    tmpInsertLED = DrLEDSwitchStatus.Off;
                    break;
            }

            // Invalid state
            if (tmpDrLEDColor == DrLEDColor.UnSupport 
                || tmpRecLED == DrLEDSwitchStatus.UnSupport
                || tmpInsertLED == DrLEDSwitchStatus.UnSupport)
            {
                // Reached for a value matching none of the cases, such as an integer cast to
                // DrLedConditionType; nothing is written to the device.
                return ResultCode.INVALID_PARAMETER;
            }

            // Color
            ResultCode result = SetDrRecLED(tmpDrLEDColor, tmpRecLED);
            // The rec LED is set first; if that fails the insert LED is not touched.
            if (result != ResultCode.RES_OK)
            {
                return result;
            }

            // Insert
            result = SetDrInsertLED(tmpInsertLED);
            // A failure here leaves the rec LED change already made in place.
            if (result != ResultCode.RES_OK)
            {
                return result;
            }
            
                        return ResultCode.RES_OK;
        }
        
        /// <summary>
        /// Set Insert LED state to DirectrecII
        /// </summary>
        /// <param name="status">LED settings</param>
        /// <returns>Processing result</returns>
        public ResultCode SetDrInsertLED(DrLEDSwitchStatus status)
        {
            // Same guard order as the other setters: interface, support flag, then the write.
            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support check
            if ((supportInfo & SupportAudioFunction.DrLedStatus) != SupportAudioFunction.DrLedStatus)
            {
                // Tests DrLedStatus, a different flag from the DvrLedStatus used by the LED switch
                // methods.
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            try
            {
                // DrInsertLED set
                audioControlInterface.DrInsertLED = (uint)status;

            }
            catch (Exception)
            {
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }
        
        
        /// <summary>
        /// Dispose
        /// </summary>
        internal void Dispose()
        {
            // Start and end are logged even when there is nothing to release.
            LogDebug(CLASS_NAME, "Dispose", "[000] Start");

            if( audioControlInterface != null )
            {
                try
                {
                    // Releases this wrapper's reference to the COM object; a failure is only
                    // traced.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(audioControlInterface);
                }
                catch (Exception)
                {
                    System.Diagnostics.Trace.WriteLine("ERR : Release Audio");
                }
                // Cleared even if the release threw, so later operations return DEVICE_OPEN_ERROR
                // and a second Dispose only logs.
                audioControlInterface = null;
            }

            LogDebug(CLASS_NAME, "Dispose", "[999] End");
        }

        /// <summary>
        /// Fetches both file loggers on each call and writes the same message to each; only
        /// exceptions from the writes are caught, so a logging failure does not interrupt the
        /// caller.
        /// </summary>
        private void LogInfo(string className, string funcName, string message)
        {
            IDssLog logDvStationLib = LogManager.GetFileLogger(ComponentType.DssDvStationLib);
            IDssLog logDvStationLibImpl = LogManager.GetFileLogger(ComponentType.DssDvStationLibImpl);

            try
            {
                logDvStationLib.Info(className, funcName, message);
                logDvStationLibImpl.Info(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same two-logger pattern at error level.
        /// </summary>
        private void LogError(string className, string funcName, string message)
        {
            IDssLog logDvStationLib = LogManager.GetFileLogger(ComponentType.DssDvStationLib);
            IDssLog logDvStationLibImpl = LogManager.GetFileLogger(ComponentType.DssDvStationLibImpl);

            try
            {
                logDvStationLib.Error(className, funcName, message);
                logDvStationLibImpl.Error(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same two-logger pattern at debug level; Dispose uses it.
        /// </summary>
        private void LogDebug(string className, string funcName, string message)
        {
            IDssLog logDvStationLib = LogManager.GetFileLogger(ComponentType.DssDvStationLib);
            IDssLog logDvStationLibImpl = LogManager.GetFileLogger(ComponentType.DssDvStationLibImpl);

            try
            {
                logDvStationLib.Debug(className, funcName, message);
                logDvStationLibImpl.Debug(className, funcName, message);
            }
            catch (Exception)
            {
            }
        }
    }
}
