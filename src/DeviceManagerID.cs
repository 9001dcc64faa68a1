using System;

namespace DSS.DeviceOperation
{
    /// <summary>
    /// デバイスマネージャのインターフェイスID
    /// <remarks>
    /// Query...Interface に ref で渡すため readonly にしない。
    /// </remarks>
    /// </summary>
    public static class DeviceManagerID
    {
        /// <summary>IOLDMAdvancedDisplaySetting4 のインターフェイスID</summary>
        public static Guid IID_IOLDMAdvancedDisplaySetting4 = typeof(weltaro.IOLDMAdvancedDisplaySetting4).GUID;

        /// <summary>IOLDMAdvancedGeneralSetting3 のインターフェイスID</summary>
        public static Guid IID_IOLDMAdvancedGeneralSetting3 = typeof(weltaro.IOLDMAdvancedGeneralSetting3).GUID;

        /// <summary>IOLDMAlarmPlaybackInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMAlarmPlaybackInfo2 = typeof(weltaro.IOLDMAlarmPlaybackInfo2).GUID;

        /// <summary>IOLDMAudioControl2 のインターフェイスID</summary>
        public static Guid IID_IOLDMAudioControl2 = typeof(weltaro.IOLDMAudioControl2).GUID;

        /// <summary>IOLDMAuthorIDTable2 のインターフェイスID</summary>
        public static Guid IID_IOLDMAuthorIDTable2 = typeof(weltaro.IOLDMAuthorIDTable2).GUID;

        /// <summary>IOLDMAuthorProfileList2 のインターフェイスID</summary>
        public static Guid IID_IOLDMAuthorProfileList2 = typeof(weltaro.IOLDMAuthorProfileList2).GUID;

        /// <summary>IOLDMBasicDisplaySetting3 のインターフェイスID</summary>
        public static Guid IID_IOLDMBasicDisplaySetting3 = typeof(weltaro.IOLDMBasicDisplaySetting3).GUID;

        /// <summary>IOLDMBasicGeneralSetting2 のインターフェイスID</summary>
        public static Guid IID_IOLDMBasicGeneralSetting2 = typeof(weltaro.IOLDMBasicGeneralSetting2).GUID;

        /// <summary>IOLDMBasicPlaybackSetting4 のインターフェイスID</summary>
        public static Guid IID_IOLDMBasicPlaybackSetting4 = typeof(weltaro.IOLDMBasicPlaybackSetting4).GUID;

        /// <summary>IOLDMBasicRecordingSetting2 のインターフェイスID</summary>
        public static Guid IID_IOLDMBasicRecordingSetting2 = typeof(weltaro.IOLDMBasicRecordingSetting2).GUID;

        /// <summary>IOLDMCommentTableInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMCommentTableInfo2 = typeof(weltaro.IOLDMCommentTableInfo2).GUID;

        /// <summary>IOLDMCustomizeButtonInfo のインターフェイスID</summary>
        public static Guid IID_IOLDMCustomizeButtonInfo = typeof(weltaro.IOLDMCustomizeButtonInfo).GUID;

        /// <summary>IOLDMDVRConfiguration のインターフェイスID</summary>
        public static Guid IID_IOLDMDVRConfiguration = typeof(weltaro.IOLDMDVRConfiguration).GUID;

        /// <summary>IOLDMDVRConfiguration2 のインターフェイスID</summary>
        public static Guid IID_IOLDMDVRConfiguration2 = typeof(weltaro.IOLDMDVRConfiguration2).GUID;

        /// <summary>IOLDMDVRConfiguration3 のインターフェイスID</summary>
        public static Guid IID_IOLDMDVRConfiguration3 = typeof(weltaro.IOLDMDVRConfiguration3).GUID;

        /// <summary>IOLDMDictationSetting2 のインターフェイスID</summary>
        public static Guid IID_IOLDMDictationSetting2 = typeof(weltaro.IOLDMDictationSetting2).GUID;

        /// <summary>IOLDMDirectrecConfiguration3 のインターフェイスID</summary>
        public static Guid IID_IOLDMDirectrecConfiguration3 = typeof(weltaro.IOLDMDirectrecConfiguration3).GUID;

        /// <summary>IOLDMDisplaySupportInfo のインターフェイスID</summary>
        public static Guid IID_IOLDMDisplaySupportInfo = typeof(weltaro.IOLDMDisplaySupportInfo).GUID;

        /// <summary>IOLDMFolderPropertyList4 のインターフェイスID</summary>
        public static Guid IID_IOLDMFolderPropertyList4 = typeof(weltaro.IOLDMFolderPropertyList4).GUID;

        /// <summary>IOLDMFolderTableInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMFolderTableInfo2 = typeof(weltaro.IOLDMFolderTableInfo2).GUID;

        /// <summary>IOLDMFootPedalOperation のインターフェイスID</summary>
        public static Guid IID_IOLDMFootPedalOperation = typeof(weltaro.IOLDMFootPedalOperation).GUID;

        /// <summary>IOLDMFootPedalSetting3 のインターフェイスID</summary>
        public static Guid IID_IOLDMFootPedalSetting3 = typeof(weltaro.IOLDMFootPedalSetting3).GUID;

        /// <summary>IOLDMFunctionButtonSetting2 のインターフェイスID</summary>
        public static Guid IID_IOLDMFunctionButtonSetting2 = typeof(weltaro.IOLDMFunctionButtonSetting2).GUID;

        /// <summary>IOLDMFunctionCustomizeInfo のインターフェイスID</summary>
        public static Guid IID_IOLDMFunctionCustomizeInfo = typeof(weltaro.IOLDMFunctionCustomizeInfo).GUID;

        /// <summary>IOLDMGeneralMenuInfo3 のインターフェイスID</summary>
        public static Guid IID_IOLDMGeneralMenuInfo3 = typeof(weltaro.IOLDMGeneralMenuInfo3).GUID;

        /// <summary>IOLDMGreetingMessageTable のインターフェイスID</summary>
        public static Guid IID_IOLDMGreetingMessageTable = typeof(weltaro.IOLDMGreetingMessageTable).GUID;

        /// <summary>IOLDMHIDOperation のインターフェイスID</summary>
        public static Guid IID_IOLDMHIDOperation = typeof(weltaro.IOLDMHIDOperation).GUID;

        /// <summary>IOLDMJobDatabaseInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMJobDatabaseInfo2 = typeof(weltaro.IOLDMJobDatabaseInfo2).GUID;

        /// <summary>IOLDMMinozaDeviceInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMMinozaDeviceInfo2 = typeof(weltaro.IOLDMMinozaDeviceInfo2).GUID;

        /// <summary>IOLDMMusicDispPlayInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMMusicDispPlayInfo2 = typeof(weltaro.IOLDMMusicDispPlayInfo2).GUID;

        /// <summary>IOLDMMusicPlaybackInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMMusicPlaybackInfo2 = typeof(weltaro.IOLDMMusicPlaybackInfo2).GUID;

        /// <summary>IOLDMOptionItemIDTable2 のインターフェイスID</summary>
        public static Guid IID_IOLDMOptionItemIDTable2 = typeof(weltaro.IOLDMOptionItemIDTable2).GUID;

        /// <summary>IOLDMOptionItemNameTable のインターフェイスID</summary>
        public static Guid IID_IOLDMOptionItemNameTable = typeof(weltaro.IOLDMOptionItemNameTable).GUID;

        /// <summary>IOLDMPlaybackSupportInfo のインターフェイスID</summary>
        public static Guid IID_IOLDMPlaybackSupportInfo = typeof(weltaro.IOLDMPlaybackSupportInfo).GUID;

        /// <summary>IOLDMRecordIconData のインターフェイスID</summary>
        public static Guid IID_IOLDMRecordIconData = typeof(weltaro.IOLDMRecordIconData).GUID;

        /// <summary>IOLDMRecordSupportInfo のインターフェイスID</summary>
        public static Guid IID_IOLDMRecordSupportInfo = typeof(weltaro.IOLDMRecordSupportInfo).GUID;

        /// <summary>IOLDMRecordVoiceGuidance のインターフェイスID</summary>
        public static Guid IID_IOLDMRecordVoiceGuidance = typeof(weltaro.IOLDMRecordVoiceGuidance).GUID;

        /// <summary>IOLDMRecorderCoreInfo のインターフェイスID</summary>
        public static Guid IID_IOLDMRecorderCoreInfo = typeof(weltaro.IOLDMRecorderCoreInfo).GUID;

        /// <summary>IOLDMRecorderCoreInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMRecorderCoreInfo2 = typeof(weltaro.IOLDMRecorderCoreInfo2).GUID;

        /// <summary>IOLDMRecorderFolderStructure のインターフェイスID</summary>
        public static Guid IID_IOLDMRecorderFolderStructure = typeof(weltaro.IOLDMRecorderFolderStructure).GUID;

        /// <summary>IOLDMSecuritySetting3 のインターフェイスID</summary>
        public static Guid IID_IOLDMSecuritySetting3 = typeof(weltaro.IOLDMSecuritySetting3).GUID;

        /// <summary>IOLDMStorageOperation のインターフェイスID</summary>
        public static Guid IID_IOLDMStorageOperation = typeof(weltaro.IOLDMStorageOperation).GUID;

        /// <summary>IOLDMTimerRecordingInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMTimerRecordingInfo2 = typeof(weltaro.IOLDMTimerRecordingInfo2).GUID;

        /// <summary>IOLDMVoiceDispInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMVoiceDispInfo2 = typeof(weltaro.IOLDMVoiceDispInfo2).GUID;

        /// <summary>IOLDMVoiceGuidanceInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMVoiceGuidanceInfo2 = typeof(weltaro.IOLDMVoiceGuidanceInfo2).GUID;

        /// <summary>IOLDMVoicePlaybackInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMVoicePlaybackInfo2 = typeof(weltaro.IOLDMVoicePlaybackInfo2).GUID;

        /// <summary>IOLDMVoiceRecordInfo2 のインターフェイスID</summary>
        public static Guid IID_IOLDMVoiceRecordInfo2 = typeof(weltaro.IOLDMVoiceRecordInfo2).GUID;

        /// <summary>IOLDMWorktypeIDTable2 のインターフェイスID</summary>
        public static Guid IID_IOLDMWorktypeIDTable2 = typeof(weltaro.IOLDMWorktypeIDTable2).GUID;

        /// <summary>IOLDMWorktypeList2 のインターフェイスID</summary>
        public static Guid IID_IOLDMWorktypeList2 = typeof(weltaro.IOLDMWorktypeList2).GUID;
    }
}
