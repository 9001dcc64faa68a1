/*
 * Names recorder models as int-backed enum values.
 */
namespace DSS.DeviceOperation
{
	public enum RecorderType : int
    {
        /// <summary>
        /// 250 sits apart from the zero-based models below.
        /// </summary>
        UnSupport = 250,
        ConsumerModel = 0,
        ProModel = 1,
    };
}
