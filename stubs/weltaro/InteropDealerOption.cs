/*
 * Declares read-only dealer-option interfaces. SimulatedDevice serves them only through
 * QueryODIInterface on an ODI recorder, and serves none of them while the stored DealerOptionInf
 * is 0xFA. SimulatedInterface turns each getter into a store key built from its accessor name and
 * indices. For example, the ButtonID indexer at entry 2 reads key ButtonID[2], and
 * get_ShortPush(5) reads ShortPush[5]. Version reads IOLDMCustomizeButtonInfo.Version instead when
 * a default with that name exists.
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
/* This file: dealer-option interfaces and their coclass-like types.            */
/*------------------------------------------------------------------------------*/
namespace weltaro
{
	//------------------------------------------------
	// IID_IOLDMFunctionCustomizeInfo
	//------------------------------------------------
	[ComImport]
	[Guid("93FBF35E-E64A-4AD1-8341-6A256E069779")]
	public interface IOLDMFunctionCustomizeInfo
	{
		[DispId(2)]
		uint Version { [DispId(2)] get; }

		[DispId(3)]
		byte MaxVoiceFolders { [DispId(3)] get; }

		[DispId(4)]
		byte Greeting_message { [DispId(4)] get; }

		[DispId(5)]
		byte PowerOnAuthorID { [DispId(5)] get; }

		[DispId(6)]
		byte PowerSaveTime { [DispId(6)] get; }

		[DispId(7)]
		byte PowerSave_LCD { [DispId(7)] get; }

		[DispId(8)]
		byte AlarmSpec { [DispId(8)] get; }

		[DispId(9)]
		byte LCD_Language { [DispId(9)] get; }

		[DispId(10)]
		byte LCD_DisplayItem { [DispId(10)] get; }

		[DispId(11)]
		byte PriorityDisp { [DispId(11)] get; }

		[DispId(12)]
		byte CueRevSpeedUpTime { [DispId(12)] get; }

		[DispId(13)]
		byte CreateFileLock { [DispId(13)] get; }

		[DispId(14)]
		byte CreateFilePlayLock { [DispId(14)] get; }

		[DispId(15)]
		byte REC_Button_Func { [DispId(15)] get; }

		[DispId(16)]
		byte NEW_Button_Func { [DispId(16)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMCustomizeButtonInfo
	//------------------------------------------------
	[ComImport]
	[Guid("FFC5ED1A-D3ED-427A-AFFF-3AFDC6A0E9E8")]
	public interface IOLDMCustomizeButtonInfo
	{
		[DispId(2)]
		uint Version { [DispId(2)] get; }

		[DispId(3)]
		byte NumOfCustomizeEnableButton { [DispId(3)] get; }

		[DispId(4)]
		[IndexerName("ButtonID")]
		ushort this[[In] ushort EntryNo] { [DispId(4)] get; }

		[SpecialName]
		[DispId(5)]
		byte get_ShortPush([In] ushort EntryNo);

		[SpecialName]
		[DispId(6)]
		byte get_ContinuousPush([In] ushort EntryNo);

		[SpecialName]
		[DispId(7)]
		byte get_UsbMode1([In] ushort EntryNo);

		[SpecialName]
		[DispId(8)]
		byte get_UsbMode2([In] ushort EntryNo);
	}

	//------------------------------------------------
	// IID_IOLDMFootPedalOperation
	//------------------------------------------------
	[ComImport]
	[Guid("59A6CE71-CBC0-40ED-AC53-B078CACA8059")]
	public interface IOLDMFootPedalOperation
	{
		[DispId(2)]
		uint Version { [DispId(2)] get; }

		[DispId(3)]
		byte FootPedalMode { [DispId(3)] get; }

		[DispId(4)]
		byte FootPedalFF { [DispId(4)] get; }

		[DispId(5)]
		byte FootPedalLISTEN { [DispId(5)] get; }

		[DispId(6)]
		byte FootPedalREW { [DispId(6)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMOptionItemNameTable
	//------------------------------------------------
	[ComImport]
	[Guid("08A72EE9-2548-407B-985D-3AEA7ABF2A14")]
	public interface IOLDMOptionItemNameTable
	{
		[DispId(2)]
		uint Version { [DispId(2)] get; }

		[DispId(3)]
		ushort MaxCount { [DispId(3)] get; }

		[DispId(4)]
		ushort OptionItemNameSize { [DispId(4)] get; }

		[DispId(5)]
		ushort RegisteredCount { [DispId(5)] get; }

		[DispId(6)]
		byte OptionID_Input { [DispId(6)] get; }

		[DispId(7)]
		uint OptionItemID_Registration { [DispId(7)] get; }

		[DispId(8)]
		[IndexerName("OptionItemName")]
		string this[[In] ushort EntryNo] { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	//------------------------------------------------
	// IID_IOLDMGreetingMessageTable
	//------------------------------------------------
	[ComImport]
	[Guid("09CEFAB3-4E03-47A1-9D7B-021DCAD950C1")]
	public interface IOLDMGreetingMessageTable
	{
		[DispId(2)]
		uint Version { [DispId(2)] get; }

		[DispId(3)]
		ushort MaxCount { [DispId(3)] get; }

		[DispId(4)]
		ushort GreetingMessageSize { [DispId(4)] get; }

		[DispId(5)]
		ushort RegisteredCount { [DispId(5)] get; }

		[DispId(6)]
		[IndexerName("GreetingMessage")]
		string this[[In] ushort EntryNo] { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	//------------------------------------------------
	// COLDMFunctionCustomizeInfo (coclass-like; default interface IOLDMFunctionCustomizeInfo)
	//------------------------------------------------
	[ComImport]
	[Guid("8D286B11-6BF7-49AE-9A84-580F32C3733E")]
	public interface COLDMFunctionCustomizeInfo : IOLDMFunctionCustomizeInfo
	{
	}

	//------------------------------------------------
	// COLDMCustomizeButtonInfo (coclass-like; default interface IOLDMCustomizeButtonInfo)
	//------------------------------------------------
	[ComImport]
	[Guid("B712D4D9-D2D3-4312-B5F7-8ABD074363D0")]
	public interface COLDMCustomizeButtonInfo : IOLDMCustomizeButtonInfo
	{
	}

	//------------------------------------------------
	// COLDMFootPedalOperation (coclass-like; default interface IOLDMFootPedalOperation)
	//------------------------------------------------
	[ComImport]
	[Guid("E350FEE6-E308-489A-920F-D49635EDCFD3")]
	public interface COLDMFootPedalOperation : IOLDMFootPedalOperation
	{
	}

	//------------------------------------------------
	// COLDMOptionItemNameTable (coclass-like; default interface IOLDMOptionItemNameTable)
	//------------------------------------------------
	[ComImport]
	[Guid("44DDF462-B4E4-4C54-A079-ECD834A22F68")]
	public interface COLDMOptionItemNameTable : IOLDMOptionItemNameTable
	{
	}

	//------------------------------------------------
	// COLDMGreetingMessageTable (coclass-like; default interface IOLDMGreetingMessageTable)
	//------------------------------------------------
	[ComImport]
	[Guid("1E68D41F-4018-464A-9C86-61465C1CC7D1")]
	public interface COLDMGreetingMessageTable : IOLDMGreetingMessageTable
	{
	}
}
