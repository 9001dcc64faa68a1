/*
 * Declares the settings, table and audio interfaces used directly. SimulatedInterface turns each
 * get_ or set_ accessor into a read or write of one store key. Set and Flush only append
 * "Interface.Set" or "Interface.Flush" to Commits, and Reset removes the stored values of the
 * interface's members so they read back as factory defaults. An indexed member keys on its entry:
 * set_AlarmSchedule(2, 7) writes 7 under AlarmSchedule[2]. Plain names are shared across
 * interfaces, so AuthorID here is the same value as elsewhere unless a default named
 * IOLDMBasicGeneralSetting2.AuthorID exists. IOLDMAudioControl2 is served only while the device
 * has audio.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/*------------------------------------------------------------------------------*/
/* weltaro: stand-in for the Olympus Device Manager type library                */
/*                                                                              */
/* This folder stands in for the interop type library of the Olympus Device     */
/* Manager (namespace weltaro), which cannot be had here. The declarations hold */
/* only the members this library calls. All GUIDs in this folder are made up;   */
/* they are not the IIDs of the real type library.                              */
/*                                                                              */
/* This file: interfaces used directly (menu settings, tables, audio).          */
/*------------------------------------------------------------------------------*/
namespace weltaro
{
	//------------------------------------------------
	// IID_IOLDMAudioControl2
	//------------------------------------------------
	[ComImport]
	[Guid("07586319-8D75-462E-8EFD-C47DC8D6E934")]
	public interface IOLDMAudioControl2
	{
		[DispId(2)]
		uint MicSense { [DispId(2)] get; [DispId(2)] [param: In] set; }

		[DispId(3)]
		uint LEDCtrlMode { [DispId(3)] get; [DispId(3)] [param: In] set; }

		[DispId(4)]
		uint LEDSwitch { [DispId(4)] get; [DispId(4)] [param: In] set; }

		[DispId(5)]
		uint DrRecLEDColor { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		uint DrRecLED { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		uint DrInsertLED { [DispId(7)] get; [DispId(7)] [param: In] set; }
	}

	//------------------------------------------------
	// IID_IOLDMAlarmPlaybackInfo2
	//------------------------------------------------
	[ComImport]
	[Guid("5C432C54-AE06-4085-97D9-D9518DBD3FF7")]
	public interface IOLDMAlarmPlaybackInfo2
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		ushort NumOfMaxAlarmSetup { [DispId(5)] get; }

		[DispId(6)]
		[IndexerName("AlarmEnable")]
		byte this[[In] ushort EntryNo] { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[SpecialName]
		[DispId(7)]
		byte get_AlarmSchedule([In] ushort EntryNo);

		[SpecialName]
		[DispId(7)]
		void set_AlarmSchedule([In] ushort EntryNo, [In] byte pVal);

		[SpecialName]
		[DispId(8)]
		DateTime get_AlarmSetupDate([In] ushort EntryNo);

		[SpecialName]
		[DispId(8)]
		void set_AlarmSetupDate([In] ushort EntryNo, [In] DateTime pVal);

		[SpecialName]
		[DispId(9)]
		byte get_AlarmVolume([In] ushort EntryNo);

		[SpecialName]
		[DispId(9)]
		void set_AlarmVolume([In] ushort EntryNo, [In] byte pVal);

		[SpecialName]
		[DispId(10)]
		byte get_AlarmKindOfSound([In] ushort EntryNo);

		[SpecialName]
		[DispId(10)]
		void set_AlarmKindOfSound([In] ushort EntryNo, [In] byte pVal);

		[SpecialName]
		[DispId(11)]
		ushort get_AlarmPlayFolderNo([In] ushort EntryNo);

		[SpecialName]
		[DispId(11)]
		void set_AlarmPlayFolderNo([In] ushort EntryNo, [In] ushort pVal);

		[SpecialName]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_AlarmPlayFileName([In] ushort EntryNo);

		[SpecialName]
		[DispId(12)]
		void set_AlarmPlayFileName([In] ushort EntryNo, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

		[SpecialName]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_AlarmPlayFileExtension([In] ushort EntryNo);

		[SpecialName]
		[DispId(13)]
		void set_AlarmPlayFileExtension([In] ushort EntryNo, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

		[DispId(14)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMAuthorIDTable2
	//------------------------------------------------
	[ComImport]
	[Guid("7EB23CDE-C26F-43ED-A042-88075F47602A")]
	public interface IOLDMAuthorIDTable2
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		ushort NumOfMaxAuthorID { [DispId(5)] get; }

		[DispId(6)]
		ushort AuthorIDSize { [DispId(6)] get; }

		[DispId(7)]
		ushort NumOfAuthorEntry { [DispId(7)] get; [DispId(7)] [param: In] set; }

		[DispId(8)]
		[IndexerName("AuthorEntry")]
		string this[[In] ushort EntryNo] { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(9)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMAuthorProfileList2
	//------------------------------------------------
	[ComImport]
	[Guid("9CA78FCC-5C7E-430D-B435-736A61A43BE5")]
	public interface IOLDMAuthorProfileList2
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		byte PromptSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		byte PromptLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		ushort NumOfMaxAuthorProfileList { [DispId(7)] get; }

		[DispId(8)]
		ushort NumOfAuthorProfileListEntry { [DispId(8)] get; [DispId(8)] [param: In] set; }

		[DispId(9)]
		ushort ActiveAuthorProfileListEntry { [DispId(9)] get; [DispId(9)] [param: In] set; }

		[DispId(10)]
		byte AuthorProfileLockSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }

		[DispId(11)]
		[IndexerName("AuthorID")]
		string this[[In] ushort EntryNo] { [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[SpecialName]
		[DispId(12)]
		byte get_PriorityLevel([In] ushort EntryNo);

		[SpecialName]
		[DispId(12)]
		void set_PriorityLevel([In] ushort EntryNo, [In] byte pVal);

		[DispId(13)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMBasicGeneralSetting2
	//------------------------------------------------
	[ComImport]
	[Guid("BD0F9204-99EE-4E00-8F03-F072494F005A")]
	public interface IOLDMBasicGeneralSetting2
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		DateTime Clock { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		byte PriorityLevel { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		string AuthorID { [DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(8)]
		byte USBModeSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }

		[DispId(9)]
		byte USBModeLockSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }

		[DispId(10)]
		byte ActiveMediaSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }

		[DispId(11)]
		byte ActiveMediaLockSetting { [DispId(11)] get; [DispId(11)] [param: In] set; }

		[DispId(12)]
		byte BeepEnableSetting { [DispId(12)] get; [DispId(12)] [param: In] set; }

		[DispId(13)]
		byte BeepLockSetting { [DispId(13)] get; [DispId(13)] [param: In] set; }

		[DispId(14)]
		byte SleepModeSetting { [DispId(14)] get; [DispId(14)] [param: In] set; }

		[DispId(15)]
		byte SleepModeLockSetting { [DispId(15)] get; [DispId(15)] [param: In] set; }

		[DispId(16)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMBasicPlaybackSetting4
	//------------------------------------------------
	[ComImport]
	[Guid("A742F8D4-4D34-45E4-8851-02F9C616B1A1")]
	public interface IOLDMBasicPlaybackSetting4
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		byte Volume { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		byte PlaybackModeSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		byte PlaybackModeLockSetting { [DispId(7)] get; [DispId(7)] [param: In] set; }

		[DispId(8)]
		byte SpeedModeSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }

		[DispId(9)]
		byte SpeedModeLockSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }

		[DispId(10)]
		byte SlowPlaybackSpeedSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }

		[DispId(11)]
		byte FastPlaybackSpeedSetting { [DispId(11)] get; [DispId(11)] [param: In] set; }

		[DispId(12)]
		byte FastPlaybackSpeedLockSetting { [DispId(12)] get; [DispId(12)] [param: In] set; }

		[DispId(13)]
		ushort BackSkipSetting { [DispId(13)] get; [DispId(13)] [param: In] set; }

		[DispId(14)]
		byte BackSkipIndexSetting { [DispId(14)] get; [DispId(14)] [param: In] set; }

		[DispId(15)]
		byte BackSkipLockSetting { [DispId(15)] get; [DispId(15)] [param: In] set; }

		[DispId(16)]
		ushort ForwardSkipSetting { [DispId(16)] get; [DispId(16)] [param: In] set; }

		[DispId(17)]
		byte ForwardSkipIndexSetting { [DispId(17)] get; [DispId(17)] [param: In] set; }

		[DispId(18)]
		byte ForwardSkipLockSetting { [DispId(18)] get; [DispId(18)] [param: In] set; }

		[DispId(19)]
		byte CueReviewSoundSetting { [DispId(19)] get; [DispId(19)] [param: In] set; }

		[DispId(20)]
		byte CueReviewSoundLockSetting { [DispId(20)] get; [DispId(20)] [param: In] set; }

		[DispId(21)]
		byte CueReviewSpeedSetting { [DispId(21)] get; [DispId(21)] [param: In] set; }

		[DispId(22)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMBasicDisplaySetting3
	//------------------------------------------------
	[ComImport]
	[Guid("2B1E52CD-BD56-4EF2-9047-A63F8AF288E9")]
	public interface IOLDMBasicDisplaySetting3
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		byte BacklightSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		byte BacklightLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		byte LEDModeSetting { [DispId(7)] get; [DispId(7)] [param: In] set; }

		[DispId(8)]
		byte LEDModeLockSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }

		[DispId(9)]
		byte ContrastSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }

		[DispId(10)]
		byte ContrastLockSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }

		[DispId(11)]
		byte DateFormatSetting { [DispId(11)] get; [DispId(11)] [param: In] set; }

		[DispId(12)]
		byte DateFormatLockSetting { [DispId(12)] get; [DispId(12)] [param: In] set; }

		[DispId(13)]
		byte TimeFormatSetting { [DispId(13)] get; [DispId(13)] [param: In] set; }

		[DispId(14)]
		byte TimeFormatLockSetting { [DispId(14)] get; [DispId(14)] [param: In] set; }

		[DispId(15)]
		byte LanguageSetting { [DispId(15)] get; [DispId(15)] [param: In] set; }

		[DispId(16)]
		byte LanguageLockSetting { [DispId(16)] get; [DispId(16)] [param: In] set; }

		[DispId(17)]
		byte LightingTimeSetting { [DispId(17)] get; [DispId(17)] [param: In] set; }

		[DispId(18)]
		byte LightingTimeLockSetting { [DispId(18)] get; [DispId(18)] [param: In] set; }

		[DispId(19)]
		byte DimLightTimeSetting { [DispId(19)] get; [DispId(19)] [param: In] set; }

		[DispId(20)]
		byte DimLightTimeLockSetting { [DispId(20)] get; [DispId(20)] [param: In] set; }

		[DispId(21)]
		byte BrightnessSetting { [DispId(21)] get; [DispId(21)] [param: In] set; }

		[DispId(22)]
		byte BrightnessLockSetting { [DispId(22)] get; [DispId(22)] [param: In] set; }

		[DispId(23)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMAdvancedGeneralSetting3
	//------------------------------------------------
	[ComImport]
	[Guid("271054D5-29CA-495D-AE08-37989862C3E9")]
	public interface IOLDMAdvancedGeneralSetting3
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		ushort BeepEventTypeSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		byte BeepEventTypeLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		byte SlideSwitchGuideSetting { [DispId(7)] get; [DispId(7)] [param: In] set; }

		[DispId(8)]
		byte SlideSwitchGuideLockSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }

		[DispId(9)]
		byte EnableRemovableMediaSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }

		[DispId(10)]
		byte EnableRemovableMediaLockSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }

		[DispId(11)]
		byte PermissionLockSetting { [DispId(11)] get; [DispId(11)] [param: In] set; }

		[DispId(12)]
		byte FileDeletePermissionSetting { [DispId(12)] get; [DispId(12)] [param: In] set; }

		[DispId(13)]
		byte MenuSetPermissionSetting { [DispId(13)] get; [DispId(13)] [param: In] set; }

		[DispId(14)]
		byte RewButtonPermissionSetting { [DispId(14)] get; [DispId(14)] [param: In] set; }

		[DispId(15)]
		byte SplashMessageSetting { [DispId(15)] get; [DispId(15)] [param: In] set; }

		[DispId(16)]
		byte SplashMessageLockSetting { [DispId(16)] get; [DispId(16)] [param: In] set; }

		[DispId(17)]
		ushort SplashMessageSize { [DispId(17)] get; }

		[DispId(18)]
		string SplashMessage { [DispId(18)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(18)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(19)]
		void Set();
	}

	//------------------------------------------------
	// IID_IOLDMAdvancedDisplaySetting4
	//------------------------------------------------
	[ComImport]
	[Guid("F865709E-490C-4A6C-8671-9F0C422A8F94")]
	public interface IOLDMAdvancedDisplaySetting4
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		[DispId(4)]
		uint Version { [DispId(4)] get; }

		[DispId(5)]
		byte UpperAreaSetting { [DispId(5)] get; [DispId(5)] [param: In] set; }

		[DispId(6)]
		byte UpperAreaLockSetting { [DispId(6)] get; [DispId(6)] [param: In] set; }

		[DispId(7)]
		byte LowerAreaSetting { [DispId(7)] get; [DispId(7)] [param: In] set; }

		[DispId(8)]
		byte LowerAreaLockSetting { [DispId(8)] get; [DispId(8)] [param: In] set; }

		[DispId(9)]
		byte MiddleAreaSetting { [DispId(9)] get; [DispId(9)] [param: In] set; }

		[DispId(10)]
		byte MiddleAreaLockSetting { [DispId(10)] get; [DispId(10)] [param: In] set; }

		[DispId(11)]
		byte LEDColorAtRec { [DispId(11)] get; [DispId(11)] [param: In] set; }

		[DispId(12)]
		byte LEDColorAtInsert { [DispId(12)] get; [DispId(12)] [param: In] set; }

		[DispId(13)]
		byte LEDColorAtPlay { [DispId(13)] get; [DispId(13)] [param: In] set; }

		[DispId(14)]
		byte LEDColorLockSetting { [DispId(14)] get; [DispId(14)] [param: In] set; }

		[DispId(15)]
		void Set();
	}
}
