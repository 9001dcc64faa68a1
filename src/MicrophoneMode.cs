/*
 * Names microphone modes as int-backed enum values.
 */
namespace DSS.DeviceOperation
{
	public enum MicrophoneMode : int
    {
        /// <summary>
        /// 250 sits apart from the zero-based modes below.
        /// </summary>
        UnSupport = 250,
        Dictation1 = 0,
        Dictation2 = 1,
        Conference = 2,
    }
}
