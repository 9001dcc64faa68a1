using System;
using weltaro;
using DSS.DSSLogger;

namespace DSS.DeviceOperation
{
    public partial class AudioDevice
    {
        /// <summary>
        /// Set Rec LED state to DirectrecII
        /// </summary>
        /// <param name="color">LED color</param>
        /// <param name="status">LED settings</param>
        /// <returns>Processing result</returns>
        public ResultCode SetDrRecLED(DrLEDColor color, DrLEDSwitchStatus status)
        {
            // Null after Dispose, so calls made after release stop here.
            if (audioControlInterface == null)
            {
                return ResultCode.DEVICE_OPEN_ERROR;
            }

            // Support check
            if ((supportInfo & SupportAudioFunction.DrLedStatus) != SupportAudioFunction.DrLedStatus)
            {
                return ResultCode.NOT_SUPPORT_METHOD;
            }

            // The color is written before the on/off state. If the state write throws, the new
            // color stays on the device and the result is UNEXPECTED_ERROR.
            try
            {
                // DrRecLEDColor set
                audioControlInterface.DrRecLEDColor = (uint)color;

                // DrRecLED set
                audioControlInterface.DrRecLED = (uint)status;

            }
            catch (Exception)
            {
                return ResultCode.UNEXPECTED_ERROR;
            }

            return ResultCode.RES_OK;
        }
    }
}
