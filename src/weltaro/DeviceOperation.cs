using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/*------------------------------------------------------------------------------*/
/* Interface Declaration                                                        */
/*------------------------------------------------------------------------------*/
namespace weltaro
{
	//--------------------------------------------------
	// IID_IOLDMGeneralMenuInfo3
	//--------------------------------------------------
	[Guid("B6111C6C-1D07-45EF-8308-BC5F13B286F8")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMGeneralMenuInfo3 : IOLDMGeneralMenuInfo2, IOLDMGeneralMenuInfo
	{
		#region IOLDMGeneralMenuInfo Members
		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(2)]
			new void Flush();

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(3)]
			new void Reset();

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(4)]
			new uint Version { [DispId(4)] get; }

		//------------------------------
		//	[propput] BYTE BeepSetting
		//------------------------------
		[DispId(5)]
			byte BeepSetting { [DispId(5)] [param:In] set; [DispId(5)] get; }

		//------------------------------
		//	[propput] BYTE LEDSetting
		//------------------------------
		[DispId(6)]
			byte LEDSetting { [DispId(6)] [param:In] set; [DispId(6)] get; }

		//------------------------------
		//	[propput] BYTE BacklightSetting
		//------------------------------
		[DispId(7)]
			byte BacklightSetting { [DispId(7)] [param:In] set; [DispId(7)] get; }

		//------------------------------
		//	[propput] BYTE LcdContrastSettting
		//------------------------------
		[DispId(8)]
			byte LcdContrastSettting { [DispId(8)] [param:In] set; [DispId(8)] get; }

		//------------------------------
		//	[propput] BYTE LcdDispLanguage
		//------------------------------
		[DispId(9)]
			byte LcdDispLanguage { [DispId(9)] [param:In] set; [DispId(9)] get; }

		//------------------------------
		//	[propput] BYTE DateDispMode
		//------------------------------
		[DispId(10)]
			byte DateDispMode { [DispId(10)] [param:In] set; [DispId(10)] get; }

		//------------------------------
		//	[propput] BYTE TimeDispMode
		//------------------------------
		[DispId(11)]
			byte TimeDispMode { [DispId(11)] [param:In] set; [DispId(11)] get; }

		//------------------------------
		//	[propput] BYTE Volume
		//------------------------------
		[DispId(12)]
			byte Volume { [DispId(12)] [param:In] set; [DispId(12)] get; }

		//------------------------------
		//	[propput] DATE ClockData
		//------------------------------
		[DispId(13)]
			DateTime ClockData { [DispId(13)] [param:In] set; [DispId(13)] get; }

		//------------------------------
		//	[propput] BYTE UsbClassSetting
		//------------------------------
		[DispId(14)]
			byte UsbClassSetting { [DispId(14)] [param:In] set; [DispId(14)] get; }

		//------------------------------
		//	[propput] BYTE AutoDownloadEnable
		//------------------------------
		[DispId(15)]
			byte AutoDownloadEnable { [DispId(15)] [param:In] set; [DispId(15)] get; }

		//------------------------------
		//	[propput] BYTE UsbChargeEnable
		//------------------------------
		[DispId(16)]
			byte UsbChargeEnable { [DispId(16)] [param:In] set; [DispId(16)] get; }

		//------------------------------
		//	[propput] BYTE PowerSaveTimerSetting
		//------------------------------
		[DispId(17)]
			byte PowerSaveTimerSetting { [DispId(17)] [param:In] set; [DispId(17)] get; }

		//------------------------------
		//	[propput] BYTE ExternalMic
		//------------------------------
		[DispId(18)]
			byte ExternalMic { [DispId(18)] [param:In] set; [DispId(18)] get; }


		//------------------------------
		//	[propget] USHORT AuthorIDSize
		//------------------------------
		[DispId(19)]
			ushort AuthorIDSize { [DispId(19)] get; }

		//------------------------------
		//	[propput] BSTR AuthorID
		//------------------------------
		[DispId(20)]
			string AuthorID { [DispId(20)] [return:MarshalAs(UnmanagedType.BStr)] get; [DispId(20)] [param:MarshalAs(UnmanagedType.BStr)] [param:In] set; }

		//------------------------------
		//	HRESULT Set()
		//------------------------------
		[DispId(21)]
			new void Set();
		#endregion


		//-----------------------------
		//  BYTE ActiveMediaSetting
		//-----------------------------
		[DispId(24)]
			byte ActiveMediaSetting { [DispId(24)] [param:In] set; [DispId(24)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMHIDOperation
	//------------------------------------------------
	[Guid("6D769846-4799-4F8C-8F4E-7034FC432530")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMHIDOperation 
	{
		//------------------------------
		// HRESULT  Advise(
		//				IOLDMButtonNotification pUnk, 
		//				DWORD* pdw, 
		//				ULONG ulOption   
		//			);
		//------------------------------
		[DispId(2)]
			void Advise(
				[In]  [MarshalAs(UnmanagedType.Interface)] IOLDMButtonNotification pUnk,
				out uint pdw,
				[In] uint ulOption
			);

		//------------------------------
		// void Unadvise(DWORD dw);
		//------------------------------
		[DispId(4)]
			void Unadvise(
				[In] uint dw
				);

		//------------------------------
		//  ULONG ButtonType
		//------------------------------
		[DispId(5)]
			uint ButtonType { [DispId(5)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMJobDatabaseInfo2
	//------------------------------------------------
	[Guid("91AAEC42-4870-4231-B487-D9BCCF27A572")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMJobDatabaseInfo2 : IOLDMJobDatabaseInfo
	{
		#region IOLDMJobDatabaseInfo Members
		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(2)]
			new void Flush();

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(3)]
			new void Reset();

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(4)]
			new uint Version { [DispId(4)] get; }

		//------------------------------
		//	[propput] BYTE PriorityLevel
		//------------------------------
		[DispId(5)]
			byte PriorityLevel { [DispId(5)] [param:In] set; [DispId(5)] get; }

		//------------------------------
		//	[propput] BYTE AuthorIDNumber
		//------------------------------
		[DispId(6)]
			byte AuthorIDNumber { [DispId(6)] [param:In] set; [DispId(6)] get; }

		//------------------------------
		//	[propput] BYTE WorkTypeIDNumber
		//------------------------------
		[DispId(7)]
			byte WorkTypeIDNumber { [DispId(7)] [param:In] set; [DispId(7)] get; }

		//------------------------------
		//	[propget]	USHORT WorkTypeIDSize
		//------------------------------
		[DispId(8)]
			ushort WorkTypeIDSize { [DispId(8)] get; }

		//------------------------------
		//	[propput] string WorkTypeID
		//------------------------------
		[DispId(9)]
			string WorkTypeID { [DispId(9)] [param:In] [param:MarshalAs(UnmanagedType.BStr)] set; [DispId(9)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	HRESULT Set()
		//------------------------------
		[DispId(10)]
			new void Set();
		#endregion
	}

	//------------------------------------------------
	// IID_IOLDMMusicDispPlayInfo2
	//------------------------------------------------
	[Guid("1D66C08D-2073-4AE5-9616-0012B393691C")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMMusicDispPlayInfo2 : IOLDMMusicDispPlayInfo
	{
		#region IOLDMMusicDispPlayInfo Members
		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(2)]
			new void Flush();

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(3)]
			new void Reset();

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(4)]
			new uint Version { [DispId(4)] get; }

		//------------------------------
		//	[propput] BYTE DispModePlay
		//------------------------------
		[DispId(5)]
			byte DispModePlay { [DispId(5)] [param:In] set; [DispId(5)] get; }

		//------------------------------
		//	HRESULT Set()
		//------------------------------
		[DispId(6)]
			new void Set();
		#endregion
	}

	//------------------------------------------------
	// IID_IOLDMMusicPlaybackInfo2
	//------------------------------------------------
	[Guid("0CE87E58-1897-4328-8D32-5F7E3F6F20BC")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMMusicPlaybackInfo2 : IOLDMMusicPlaybackInfo
	{
		#region IOLDMMusicPlaybackInfo Members
		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(2)]
			new void Flush();

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(3)]
			new void Reset();

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(4)]
			new uint Version { [DispId(4)] get; }

		//------------------------------
		//	[propput] USHORT PlayMode
		//------------------------------
		[DispId(5)]
			ushort PlayMode { [DispId(5)] [param:In] set; [DispId(5)] get; }

		//------------------------------
		//	[propput] BYTE RandomMode
		//------------------------------
		[DispId(6)]
			byte RandomMode { [DispId(6)] [param:In] set; [DispId(6)] get; }

		//------------------------------
		//	[propput] BYTE EqualizerMode
		//------------------------------
		[DispId(7)]
			byte EqualizerMode { [DispId(7)] [param:In] set; [DispId(7)] get; }

		//------------------------------
		//	[propput] BYTE EqualizerSetting(ULONG IndexNo)
		//------------------------------
		[DispId(8)]
			[IndexerName("EqualizerSetting")]
			byte this [[In] UInt32 IndexNo] { [DispId(8)] [param:In] set; [DispId(8)] get; }

		//------------------------------
		//	[propget] BYTE WowParameter(ULONG IndexNo)
		//------------------------------
		[DispId(9)]
			byte get_WowParameter([In] UInt32 IndexNo);

		//------------------------------
		//	[propput] void WowParameter(ULONG IndexNo,BYTE pVal)
		//------------------------------
		[DispId(9)]
			void set_WowParameter([In] UInt32 IndexNo, [In] byte pVal);

		//------------------------------
		//	[propput] BYTE EuphonySetting
		//------------------------------
		[DispId(10)]
			byte EuphonySetting { [DispId(10)] [param:In] set; [DispId(10)] get; }

		//------------------------------
		//	HRESULT Set()
		//------------------------------
		[DispId(11)]
			new void Set();
		#endregion
	}

	//------------------------------------------------
	// IID_IOLDMMinozaDeviceInfo2
	//------------------------------------------------
	[Guid("DF9616B2-B868-40E7-B173-271D44C43AF3")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMMinozaDeviceInfo2 : IOLDMMinozaDeviceInfo
	{
		#region IOLDMMinozaDeviceInfo Members
		//------------------------------
		//	HRESULT QueryODIInterface(
		//				REFIID riid,
		//				void** ppObject
		//		);
		//------------------------------
		[DispId(2)]
			new void QueryODIInterface(
				[In] ref Guid riid,
				out IntPtr ppObject
			);

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(4)]
			new void Reset();
			#endregion

		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(6)]
			new void Flush();


	}

	//------------------------------------------------
	// IID_IOLDMOptionItemIDTable2
	//------------------------------------------------
	[Guid("511AD859-929D-4272-A607-2130CB5C61F9")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMOptionItemIDTable2 : IOLDMOptionItemIDTable
	{
		#region IOLDMOptionItemIDTable Members
		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(2)]
			new void Flush();

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(3)]
			new void Reset();

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(4)]
			new uint Version { [DispId(4)] get; }

		//------------------------------
		//	[propget] USHORT NumOfMaxOptionItemID
		//------------------------------
		[DispId(5)]
			ushort NumOfMaxOptionItemID { [DispId(5)] get; }

		//------------------------------
		//	[propget] USHORT OptionItemIDSize
		//------------------------------
		[DispId(6)]
			ushort OptionItemIDSize { [DispId(6)] get; }

		//------------------------------
		//	[propput] USHORT NumOfOptionItemEntry
		//------------------------------
		[DispId(7)]
			ushort NumOfOptionItemEntry { [DispId(7)] [param:In] set; [DispId(7)] get; }

		//------------------------------
		//	[propput] string* pstrOptionItemID
		//------------------------------
		[DispId(8)]
			[IndexerName("OptionItemID")]
			string this [[In] UInt16 EntryNo] { [DispId(8)] [param:In] [param:MarshalAs(UnmanagedType.BStr)] set; [DispId(8)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	HRESULT Set()
		//------------------------------
		[DispId(9)]
			new void Set();
		#endregion
	}

	//------------------------------------------------
	// IID_IOLDMPlaybackSupportInfo
	//------------------------------------------------
	[Guid("30892CC5-C25B-44B0-BB08-9A7B9DDF7244")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMPlaybackSupportInfo
	{
		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(2)]
			uint Version { [DispId(2)] get; }

		//------------------------------
		//	[propget] USHORT VoicePlayMode
		//------------------------------
		[DispId(3)]
			ushort VoicePlayMode { [DispId(3)] get; }

		//------------------------------
		//	[propget] USHORT MusicPlayMode
		//------------------------------
		[DispId(4)]
			ushort MusicPlayMode { [DispId(4)] get; }

		//------------------------------
		//	[propget] BYTE PlaySpeed
		//------------------------------
		[DispId(5)]
			byte PlaySpeed { [DispId(5)] get; }

		//------------------------------
		//	[propget] BYTE MinPlaySpeed
		//------------------------------
		[DispId(6)]
			byte MinPlaySpeed { [DispId(6)] get; }

		//------------------------------
		//	[propget] BYTE MaxPlaySpeed
		//------------------------------
		[DispId(7)]
			byte MaxPlaySpeed { [DispId(7)] get; }

		//------------------------------
		//	[propget] USHORT BackSkipSetting
		//------------------------------
		[DispId(8)]
			ushort BackSkipSetting { [DispId(8)] get; }

		//------------------------------
		//	[propget] USHORT ForwardSkipSetting
		//------------------------------
		[DispId(9)]
			ushort ForwardSkipSetting { [DispId(9)] get; }

		//------------------------------
		//	[propget] USHORT EqualizerMode
		//------------------------------
		[DispId(10)]
			ushort EqualizerMode { [DispId(10)] get; }

		//------------------------------
		//	[propget] BYTE MaxEqualizer
		//------------------------------
		[DispId(11)]
			byte MaxEqualizer { [DispId(11)] get; }

		//------------------------------
		//	[propget] BYTE WowTechnology
		//------------------------------
		[DispId(12)]
			byte WowTechnology { [DispId(12)] get; }

		//------------------------------
		//	[propget] USHORT AlaramScheduleSetting
		//------------------------------
		[DispId(13)]
			ushort AlaramScheduleSetting { [DispId(13)] get; }

		//------------------------------
		//	[propget] BYTE AlarmPattern
		//------------------------------
		[DispId(14)]
			byte AlarmPattern { [DispId(14)] get; }

		//------------------------------
		//	[propget] BYTE AlarmSound
		//------------------------------
		[DispId(15)]
			byte AlarmSound { [DispId(15)] get; }

		//------------------------------
		//	[propget] BYTE PlayOptionArbiterInfo(ULONG IndexNo)
		//------------------------------
		[DispId(16)]
			[IndexerName("PlayOptionArbiterInfo")]
			byte this [[In] UInt32 IndexNo] { [DispId(16)] get; }


		//------------------------------
		//	[propget] BYTE SupportEuphonyMode
		//------------------------------
		[DispId(17)]
			byte SupportEuphonyMode { [DispId(17)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMRecordIconData
	//------------------------------------------------
	[Guid("CC60F8D8-D4A5-47F1-BA68-C70F1A40AA8C")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMRecordIconData
	{
		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(2)]
			uint Version { [DispId(2)] get; }

		//------------------------------
		//	[propget] USHORT IconDataSize
		//------------------------------
		[DispId(3)]
			ushort IconDataSize { [DispId(3)] get; }

		//------------------------------
		//	HRESULT GetIconData(
		//				BYTE* arVal
		//			);
		//------------------------------
		[DispId(4)]
			void GetIconData(
				out byte arVal
			);

		//------------------------------
		//	[propget] HICON IconHandle(USHORT EntryNo)
		//------------------------------
		[DispId(5)]
			[IndexerName("IconHandle")]
			IntPtr this [[In] UInt16 EntryNo] { [DispId(5)] get; }

		//------------------------------
		//	[propget] USHORT NumOfIconEntry
		//------------------------------
		[DispId(6)]
			ushort NumOfIconEntry { [DispId(6)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMRecordSupportInfo
	//------------------------------------------------
	[Guid("DCF13F0E-CF97-412E-93FC-EE1BDA1FDABD")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMRecordSupportInfo
	{
		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(2)]
			uint Version { [DispId(2)] get; }

		//------------------------------
		//	[propget] ULONG RecMode
		//------------------------------
		[DispId(3)]
			uint RecMode { [DispId(3)] get; }

		//------------------------------
		//	[propget] BYTE RecSensitivityMode
		//------------------------------
		[DispId(4)]
			byte RecSensitivityMode { [DispId(4)] get; }

		//------------------------------
		//	[propget] USHORT RecTimerSetting
		//------------------------------
		[DispId(5)]
			ushort RecTimerSetting { [DispId(5)] get; }
		//------------------------------
		//	[propget] BYTE SupportRecMode
		//------------------------------
		[DispId(6)]
			byte SupportRecMode { [DispId(6)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMRecordVoiceGuidance
	//------------------------------------------------
	[Guid("27823FFC-477B-44A5-93FD-6A1E95432BE4")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMRecordVoiceGuidance
	{
		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(2)]
			uint Version { [DispId(2)] get; }

		//------------------------------
		//	[propget] USHORT VoiceGuidLanguage
		//------------------------------
		[DispId(3)]
			ushort VoiceGuidLanguage { [DispId(3)] get; }

		//------------------------------
		//	[propget] USHORT NumOfVoiceGuidanceFile
		//------------------------------
		[DispId(4)]
			ushort NumOfVoiceGuidanceFile { [DispId(4)] get; }

		//------------------------------
		//	[propget] BYTE EnumVoiceGuidanceFile(BSTR* pFileName)
		//------------------------------
		[DispId(5)]
			byte get_EnumVoiceGuidanceFile([MarshalAs(UnmanagedType.BStr)] out string pFileName);


	}

	//------------------------------------------------
	// IID_IOLDMRecorderCoreInfo2
	//------------------------------------------------
	[Guid("69462F20-54BA-48B3-A577-421D49A84D19")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMRecorderCoreInfo2 : IOLDMRecorderCoreInfo
	{

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(2)]
			new uint Version { [DispId(2)] get; }

		//------------------------------
		//	[propget] USHORT Country
		//------------------------------
		[DispId(3)]
			new ushort Country { [DispId(3)] get; }

		//------------------------------
		//	[propget] USHORT NumOfMaxFile
		//------------------------------
		[DispId(4)]
			new ushort NumOfMaxFile { [DispId(4)] get; }

		//------------------------------
		//	[propget] USHORT NumOfMaxVoiceFolder
		//------------------------------
		[DispId(5)]
			new ushort NumOfMaxVoiceFolder { [DispId(5)] get; }

		//------------------------------
		//	[propget] USHORT NumOfMaxMusicFolder
		//------------------------------
		[DispId(6)]
			new ushort NumOfMaxMusicFolder { [DispId(6)] get; }

		//------------------------------
		//	[propget] BYTE MusicFuncInf
		//------------------------------
		[DispId(7)]
			new byte MusicFuncInf { [DispId(7)] get; }

		//------------------------------
		//	[propget] BYTE NumOfSupportMusicFolderTree
		//------------------------------
		[DispId(8)]
			new byte NumOfSupportMusicFolderTree { [DispId(8)] get; }

		//------------------------------
		//	[propget] BSTR ModelName
		//------------------------------
		[DispId(9)]
			new string ModelName { [DispId(9)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR SerialNumber
		//------------------------------
		[DispId(10)]
			new string SerialNumber { [DispId(10)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] USHORT VenderID
		//------------------------------
		[DispId(11)]
			new ushort VenderID { [DispId(11)] get; }

		//------------------------------
		//	[propget] USHORT ProductIDMain
		//------------------------------
		[DispId(12)]
			new ushort ProductIDMain { [DispId(12)] get; }

		//------------------------------
		//	[propget] USHORT ProductIDSub
		//------------------------------
		[DispId(13)]
			new ushort ProductIDSub { [DispId(13)] get; }

		//------------------------------
		//	[propget] USHORT USBClassInf
		//------------------------------
		[DispId(14)]
			new ushort USBClassInf { [DispId(14)] get; }

		//------------------------------
		//	[propget] USHORT EncoderFormat
		//------------------------------
		[DispId(15)]
			new ushort EncoderFormat { [DispId(15)] get; }

		//------------------------------
		//	[propget] USHORT VoiceFolderForamt
		//------------------------------
		[DispId(16)]
			new ushort VoiceFolderForamt { [DispId(16)] get; }

		//------------------------------
		//	[propget] USHORT MusicFolderFormat
		//------------------------------
		[DispId(17)]
			new ushort MusicFolderFormat { [DispId(17)] get; }

		//------------------------------
		//	[propget] USHORT ImageFormat
		//------------------------------
		[DispId(18)]
			new ushort ImageFormat { [DispId(18)] get; }

		//------------------------------
		//	[propget] USHORT OptionInf
		//------------------------------
		[DispId(19)]
			new ushort OptionInf { [DispId(19)] get; }

		//------------------------------
		//	[propget] BYTE EndianInf
		//------------------------------
		[DispId(20)]
			new byte EndianInf { [DispId(20)] get; }

		//------------------------------
		//	[propget] BYTE MaxLCDContrast
		//------------------------------
		[DispId(21)]
			new byte MaxLCDContrast { [DispId(21)] get; }

		//------------------------------
		//	[propget] BYTE MaxVolume
		//------------------------------
		[DispId(22)]
			new byte MaxVolume { [DispId(22)] get; }

		//------------------------------
		//	[propget] BYTE ExternalMicInf
		//------------------------------
		[DispId(23)]
			new byte ExternalMicInf { [DispId(23)] get; }

		//------------------------------
		//	[propget] USHORT PowerSaveTimerSetting
		//------------------------------
		[DispId(24)]
			new ushort PowerSaveTimerSetting { [DispId(24)] get; }

		//------------------------------
		//	[propget] USHORT LanguageInf
		//------------------------------
		[DispId(25)]
			new ushort LanguageInf { [DispId(25)] get; }

		//------------------------------
		//	[propget] USHORT PodCastInf
		//------------------------------
		[DispId(26)]
			new ushort PodCastInf { [DispId(26)] get; }

		//------------------------------
		//	[propget] USHORT ButtonType
		//------------------------------
		[DispId(27)]
			new ushort ButtonType { [DispId(27)] get; }

		//------------------------------
		//	[propget] BYTE DealerOptionInf
		//------------------------------
		[DispId(28)]
			new byte DealerOptionInf { [DispId(28)] get; }

		//------------------------------
		//	[propget] BYTE SaveButton
		//------------------------------
		[DispId(29)]
			new byte SaveButton { [DispId(29)] get; }

		//------------------------------
		//	[propget] USHORT SupportSliderType
		//------------------------------
		[DispId(30)]
			new ushort SupportSliderType { [DispId(30)] get; }

		//------------------------------
		//	[propget] USHORT SupportDSSMode
		//------------------------------
		[DispId(31)]
			new ushort SupportDSSMode { [DispId(31)] get; }

		//------------------------------
		//	[propget] USHORT SupportUSBMode
		//------------------------------
		[DispId(32)]
			new ushort SupportUSBMode { [DispId(32)] get; }

		//------------------------------
		//	[propget] USHORT SupportMediaChange
		//------------------------------
		[DispId(33)]
			new ushort SupportMediaChange { [DispId(33)] get; }

		//------------------------------
		//	[propget] USHORT SupportBeepEvent
		//------------------------------
		[DispId(34)]
			new ushort SupportBeepEvent { [DispId(34)] get; }

		//------------------------------
		//	[propget] BYTE SupportDownloadFileType
		//------------------------------
		[DispId(35)]
			new byte SupportDownloadFileType { [DispId(35)] get; }

		//------------------------------
		//	[propget] BYTE SupportPINPermissionTiming
		//------------------------------
		[DispId(36)]
			new byte SupportPINPermissionTiming { [DispId(36)] get; }

		//------------------------------
		//	[propget] BYTE NumOfMaxPINPermission
		//------------------------------
		[DispId(37)]
			new byte NumOfMaxPINPermission { [DispId(37)] get; }

		//------------------------------
		//	[propget] ULONG EncoderFormatEx
		//------------------------------
		[DispId(40)]
			uint EncoderFormatEx { [DispId(40)] get; }

		//------------------------------
		//	[propget] ULONG VoiceFolderFormatEx
		//------------------------------
		[DispId(41)]
			uint VoiceFolderFormatEx { [DispId(41)] get; }

		//------------------------------
		//	[propget] ULONG MusicFolderFormatEx
		//------------------------------
		[DispId(42)]
			uint MusicFolderFormatEx { [DispId(42)] get; }

		//------------------------------
		//	[propget] BYTE SupportBeepMode
		//------------------------------
		[DispId(43)]
			byte SupportBeepMode { [DispId(43)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMRecorderFolderStructure
	//------------------------------------------------
	[Guid("FFE94AAA-D089-440B-8964-7571E7769C7E")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMRecorderFolderStructure
	{
		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(1)]
			uint Version { [DispId(1)] get; }

		//------------------------------
		//	[propget] BSTR SystemFolderPath
		//------------------------------
		[DispId(2)]
			string SystemFolderPath { [DispId(2)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR OLGuideFolderPath
		//------------------------------
		[DispId(3)]
			string OLGuideFolderPath { [DispId(3)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR RecorderFolderPath
		//------------------------------
		[DispId(4)]
			string RecorderFolderPath { [DispId(4)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR VoiceFolderPath
		//------------------------------
		[DispId(5)]
			string VoiceFolderPath { [DispId(5)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR MusicFolderPath
		//------------------------------
		[DispId(6)]
			string MusicFolderPath { [DispId(6)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR PodcastFolderPath
		//------------------------------
		[DispId(7)]
			string PodcastFolderPath { [DispId(7)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BSTR VoiceFolderLabelFilePath
		//------------------------------
		[DispId(8)]
			string VoiceFolderLabelFilePath { [DispId(8)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] BYTE VoiceFolderNumberingFormat
		//------------------------------
		[DispId(9)]
			byte VoiceFolderNumberingFormat { [DispId(9)] get; }

		//------------------------------
		//	[propget] BSTR VoiceFolderNameFormat
		//------------------------------
		[DispId(10)]
			string VoiceFolderNameFormat { [DispId(10)] [return:MarshalAs(UnmanagedType.BStr)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMSecuritySetting3
	//------------------------------------------------
	[Guid("83EF6C12-B995-47F8-8819-EF9882E6B9D1")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMSecuritySetting3 : IOLDMSecuritySetting2, IOLDMSecuritySetting
	{
		#region IOLDMSecuritySetting Members

		//------------------------------
		//	HRESULT Flush()
		//------------------------------
		[DispId(2)]
			new void Flush();

		//------------------------------
		//	HRESULT Reset()
		//------------------------------
		[DispId(3)]
			new void Reset();

		//------------------------------
		//	[propget] ULONG Version
		//------------------------------
		[DispId(4)]
			new uint Version { [DispId(4)] get; }
		#endregion

		//------------------------------
		//	[propput] BYTE PINCodeLockSetting
		//------------------------------
		[DispId(6)]
			new byte PINCodeLockSetting { [DispId(6)] [param:In] set; [DispId(6)] get; }
		#region IOLDMSecuritySetting Members

		//------------------------------
		//	[propput] BYTE AuthenticationLockSetting
		//------------------------------
		[DispId(9)]
			new byte AuthenticationLockSetting { [DispId(9)] [param:In] set; [DispId(9)] get; }

		//------------------------------
		//	[propput] BYTE SupportPINAuthentication
		//------------------------------
		[DispId(10)]
			new byte SupportPINAuthentication { [DispId(10)] [param:In] set; [DispId(10)] get; }

		//------------------------------
		//	[propput] BYTE PINAuthenticationTiming
		//------------------------------
		[DispId(11)]
			new byte PINAuthenticationTiming { [DispId(11)] [param:In] set; [DispId(11)] get; }

		//------------------------------
		//	[propput] BYTE PINAuthenticationPermissionCount
		//------------------------------
		[DispId(12)]
			new byte PINAuthenticationPermissionCount { [DispId(12)] [param:In] set; [DispId(12)] get; }

		//------------------------------
		//	[propput] BYTE EnableUINUnlock
		//------------------------------
		[DispId(13)]
			new byte EnableUINUnlock { [DispId(13)] [param:In] set; [DispId(13)] get; }

		//------------------------------
		//	HRESULT ChangePINCode(
		//			BSTR OldPIN,
		//			BSTR NewPIN
		//		)
		//------------------------------
		[DispId(14)]
			new void ChangePINCode(
				[In] [MarshalAs(UnmanagedType.BStr)] string OldPIN,
				[In] [MarshalAs(UnmanagedType.BStr)] string NewPIN
		);

		//------------------------------
		//	HRESULT Set()
		//------------------------------
		[DispId(15)]
			new void Set();
		#endregion

		//------------------------------
		//	[propput] BYTE DataLossPreventionSetting
		//------------------------------
		[DispId(16)]
			new byte DataLossPreventionSetting { [DispId(16)] [param:In] set; [DispId(16)] get; }

		//------------------------------
		//	[propput] BYTE DataLossPreventionLockSetting
		//------------------------------
		[DispId(17)]
			new byte DataLossPreventionLockSetting { [DispId(17)] [param:In] set; [DispId(17)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMStorageOperation
	//------------------------------------------------
	[Guid("C360BD8D-3839-4ED6-AD34-16B924BE5CDD")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IOLDMStorageOperation 
	{
		//------------------------------
		//	[propget] ULONG NumOfMaxVolumne
		//------------------------------
		[DispId(2)]
			uint NumOfMaxVolume { [DispId(2)] get; }

		//------------------------------
		//	[propget] BSTR LogicalVolume(ULONG VolNo)
		//------------------------------
		[DispId(3)]
			[IndexerName("LogicalVolume")]
			string this [[In] UInt32 VolNo] { [DispId(3)] [return:MarshalAs(UnmanagedType.BStr)] get; }

		//------------------------------
		//	[propget] ULONG SupportFormat
		//------------------------------
		[DispId(4)]
			uint SupportFormat { [DispId(4)] get; }

		//------------------------------
		//	[propget] ULONG CardStatus
		//------------------------------
		[DispId(5)]
			uint CardStatus { [DispId(5)] get; }
	}
}
