/*
 * Declares weltaro COM interfaces as [ComImport] types. SimulatedDevice.FindInterface returns the
 * first interface in this assembly's weltaro namespace whose Guid equals a requested IID, so each
 * Guid here is the IID a caller must pass. Calls to QueryMinozaDeviceInfo and QueryODIInterface
 * are answered by SimulatedInterface.Dispatch, which hands back a proxy for
 * IOLDMMinozaDeviceInfo2.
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
/* This file: the base interfaces that the project's "...2/...3/...4"           */
/* declarations derive from, and the coclass-like types of the DVR side.        */
/*------------------------------------------------------------------------------*/
namespace weltaro
{
	//------------------------------------------------
	// Base interfaces (no member is called through them)
	//------------------------------------------------
	[ComImport]
	[Guid("A4036F9E-5995-4AD7-BC9A-3E5BCB8DEE86")]
	public interface IOLDMBasicRecordingSetting
	{
	}

	[ComImport]
	[Guid("DB5A3A83-8205-4202-9BB5-87219A936B68")]
	public interface IOLDMCommentTableInfo
	{
	}

	[ComImport]
	[Guid("BC1BFF05-1E30-4980-97EF-65D71EA34E00")]
	public interface IOLDMDictationSetting
	{
	}

	[ComImport]
	[Guid("D6B85C57-61E5-4480-BA9F-14CECCED0EE4")]
	public interface IOLDMDirectrecConfiguration
	{
	}

	[ComImport]
	[Guid("FBF8F04F-E853-45F5-AD1F-AAA88F4943B2")]
	public interface IOLDMDirectrecConfiguration2 : IOLDMDirectrecConfiguration
	{
	}

	[ComImport]
	[Guid("69C4D87C-D5E0-4A45-98DD-B2D8CAF05A23")]
	public interface IOLDMFolderPropertyList
	{
	}

	[ComImport]
	[Guid("097A6D3A-B9C4-4081-8110-57C42D7AF0A0")]
	public interface IOLDMFolderPropertyList2 : IOLDMFolderPropertyList
	{
	}

	[ComImport]
	[Guid("935420CB-921D-471A-AD8F-87AEA25F48C6")]
	public interface IOLDMFolderPropertyList3 : IOLDMFolderPropertyList2, IOLDMFolderPropertyList
	{
	}

	[ComImport]
	[Guid("4AACAB76-44D2-4D99-A596-6E6BEEB4F21F")]
	public interface IOLDMFolderTableInfo
	{
	}

	[ComImport]
	[Guid("6A896DF1-95AF-4A99-AE5A-1C6C9501DF25")]
	public interface IOLDMFootPedalSetting
	{
	}

	[ComImport]
	[Guid("145EF9AA-321B-48C2-B576-D82F7A6880D5")]
	public interface IOLDMFootPedalSetting2 : IOLDMFootPedalSetting
	{
	}

	[ComImport]
	[Guid("F6847738-EB60-4432-8BD8-CF1E3E20D282")]
	public interface IOLDMFunctionButtonSetting
	{
	}

	[ComImport]
	[Guid("9375C87E-C38A-4FEC-AB8B-1885915BE671")]
	public interface IOLDMGeneralMenuInfo
	{
	}

	[ComImport]
	[Guid("D01D334E-AD42-4B65-83B9-869B15C85E73")]
	public interface IOLDMGeneralMenuInfo2 : IOLDMGeneralMenuInfo
	{
	}

	[ComImport]
	[Guid("DAB9FD73-FBB1-4E2A-A77A-EC79C21AE633")]
	public interface IOLDMJobDatabaseInfo
	{
	}

	[ComImport]
	[Guid("6D07EE6A-52AA-4F27-B1A8-6675A9CFB412")]
	public interface IOLDMMusicDispPlayInfo
	{
	}

	[ComImport]
	[Guid("61A6E094-AA1B-4790-884B-7ED5DC611C9B")]
	public interface IOLDMMusicPlaybackInfo
	{
	}

	[ComImport]
	[Guid("C0E9B37E-DD90-477A-89F8-20F0A589DAA2")]
	public interface IOLDMOptionItemIDTable
	{
	}

	[ComImport]
	[Guid("1F50AC26-2D1E-4F58-8BCD-140D8ABFF7EF")]
	public interface IOLDMSecuritySetting
	{
	}

	[ComImport]
	[Guid("0CDC979F-1967-480E-B949-5A78B5EDA45A")]
	public interface IOLDMSecuritySetting2 : IOLDMSecuritySetting
	{
	}

	[ComImport]
	[Guid("4C31E81E-9D81-4B81-BBDF-07CA5F02A532")]
	public interface IOLDMTimerRecordingInfo
	{
	}

	[ComImport]
	[Guid("C5F609AF-2989-49B7-8459-338AFEB1F0B3")]
	public interface IOLDMVoiceDispInfo
	{
	}

	[ComImport]
	[Guid("C23E1E4C-8712-4155-91B4-518F5878674D")]
	public interface IOLDMVoiceGuidanceInfo
	{
	}

	[ComImport]
	[Guid("2AE2DF1E-F536-480B-BD97-F89EC4B352F1")]
	public interface IOLDMVoicePlaybackInfo
	{
	}

	[ComImport]
	[Guid("6E1B72E1-CCF6-41DD-BDE3-EA76DF7893CE")]
	public interface IOLDMVoiceRecordInfo
	{
	}

	[ComImport]
	[Guid("C78F243E-EF2A-4ACC-B6C4-5A0BCD952ACA")]
	public interface IOLDMWorktypeIDTable
	{
	}

	[ComImport]
	[Guid("67658EE5-2063-44B4-8B2A-FCA845DDBC68")]
	public interface IOLDMWorktypeList
	{
	}

	//------------------------------------------------
	// IID_IOLDMDVRConfiguration
	//------------------------------------------------
	[ComImport]
	[Guid("93AD7F25-326D-4FB2-9B05-285831DB45DE")]
	public interface IOLDMDVRConfiguration
	{
		//------------------------------
		//	HRESULT QueryMinozaDeviceInfo(IOLDMMinozaDeviceInfo** ppObject)
		//------------------------------
		[DispId(6)]
		void QueryMinozaDeviceInfo(out IOLDMMinozaDeviceInfo ppObject);
	}

	//------------------------------------------------
	// IID_IOLDMMinozaDeviceInfo
	//------------------------------------------------
	[ComImport]
	[Guid("61582923-AE7E-40D5-A29F-5281DD3D7180")]
	public interface IOLDMMinozaDeviceInfo
	{
		//------------------------------
		//	HRESULT QueryODIInterface(REFIID riid, void** ppObject)
		//------------------------------
		[DispId(2)]
		void QueryODIInterface([In] ref Guid riid, out IntPtr ppObject);
	}

	//------------------------------------------------
	// IID_IOLDMRecorderCoreInfo
	//------------------------------------------------
	[ComImport]
	[Guid("48C9BB63-D638-45F4-A7FF-AB25939EAACC")]
	public interface IOLDMRecorderCoreInfo
	{
		//------------------------------
		//	[propget] USHORT ProductIDSub
		//------------------------------
		[DispId(13)]
		ushort ProductIDSub { [DispId(13)] get; }
	}

	//------------------------------------------------
	// Coclass-like types (declared as interfaces, as an interop assembly does)
	//------------------------------------------------
	[ComImport]
	[Guid("614DFB2C-D23B-45CB-89EE-7916D20E46C6")]
	public interface COLDMDVRConfiguration : IOLDMDVRConfiguration2, IOLDMDVRConfiguration
	{
	}

	[ComImport]
	[Guid("BAFCCDC2-DBC4-4B0B-8E8D-2F81C8E96862")]
	public interface COLDMMinozaDeviceInfo : IOLDMMinozaDeviceInfo
	{
	}

	[ComImport]
	[Guid("AE94D82E-598E-41B7-BF16-06F1F6F6B461")]
	public interface COLDMRecorderCoreInfo : IOLDMRecorderCoreInfo
	{
	}
}
