using System;
using weltaro;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// Dvr configuration function kind
    /// </summary>
    public class DVRConfiguration
    {
        /// <summary>
        /// string[] folderNameList
        /// </summary>
        public string[] folderNameList;
        /// <summary>
        /// DateTime dateAndTime
        /// </summary>
        public DateTime dateAndTime;
        /// <summary>
        /// User ID
        /// </summary>
        public string userID = "";
        /// <summary>
        /// Serial ID
        /// </summary>
        public string serialID = "";
        /// <summary>
        /// Job Number
        /// </summary>
        public uint jobNumber;

        /// <summary>
        /// Download progress
        /// </summary>
        public Byte downloadProgress;
    }
}
