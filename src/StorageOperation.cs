namespace DSS.DeviceOperation
{
    /// <summary>
    /// Storage operation function kind
    /// </summary>
    public class StorageOperation
    {
        /// <summary>
        /// uint maxVolume
        /// </summary>
        public uint maxVolume;
        /// <summary>
        /// string volumeNameList
        /// </summary>
        public string[] volumeNameList;
        /// <summary>
        /// uint supportFormat
        /// </summary>
        public uint supportFormat; 
        /// <summary>
        /// uint cardStat
        /// </summary>
        public uint cardStat;
    }
}
