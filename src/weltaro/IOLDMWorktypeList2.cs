/*
 * Maps a COM interface, matched by its GUID and extending IOLDMWorktypeList, for a list of
 * worktype entries addressed by EntryNo. Each entry has a name, a barcode option and option items,
 * which are addressed by a second index, OptionItemNo. Settings for the whole list include the
 * entry count, the active entry and the prompt and lock bytes. The entry count and the active
 * entry are ushort, the same type as EntryNo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[Guid("273DADFF-99FF-4168-AB7B-6A227085A991")]
	[TypeIdentifier]
	public interface IOLDMWorktypeList2 : IOLDMWorktypeList
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		uint Version
		{
			[DispId(4)]
			get;
		}

		ushort NumOfMaxWorktypeList
		{
			[DispId(5)]
			get;
		}

		ushort NumOfWorktypeListEntry
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		ushort ActiveWorktypeList
		{
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			set;
		}

		/// <summary>
		/// The DispIds jump here from 7 to 11; they must match the COM type's IDs, so keep them as
		/// declared.
		/// </summary>
		[IndexerName("WorkTypeName")]
		string this[[In] ushort EntryNo]
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(11)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// SpecialName marks these methods as property accessors; C# cannot declare named indexed
		/// properties, so each such property is a get_/set_ pair under one DispId.
		/// </summary>
		[SpecialName]
		[DispId(12)]
		byte get_BarcodeOption([In] ushort EntryNo);

		[SpecialName]
		[DispId(12)]
		void set_BarcodeOption([In] ushort EntryNo, [In] byte pVal);

		/// <summary>
		/// Option item accessors take EntryNo and then OptionItemNo, and each setter adds the value
		/// last, which is where COM expects the value of an indexed property put.
		/// </summary>
		[SpecialName]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_OptionItemLabelName([In] ushort EntryNo, [In] ushort OptionItemNo);

		[SpecialName]
		[DispId(13)]
		void set_OptionItemLabelName([In] ushort EntryNo, [In] ushort OptionItemNo, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		[SpecialName]
		[DispId(14)]
		byte get_OptionItemInput([In] ushort EntryNo, [In] ushort OptionItemNo);

		[SpecialName]
		[DispId(14)]
		void set_OptionItemInput([In] ushort EntryNo, [In] ushort OptionItemNo, [In] byte pVal);

		[SpecialName]
		[DispId(15)]
		byte get_OptionItemInputButtonDefault([In] ushort EntryNo, [In] ushort OptionItemNo);

		[SpecialName]
		[DispId(15)]
		void set_OptionItemInputButtonDefault([In] ushort EntryNo, [In] ushort OptionItemNo, [In] byte pVal);

		[SpecialName]
		[DispId(16)]
		byte get_OptionItemBarcordeStartDigits([In] ushort EntryNo, [In] ushort OptionItemNo);

		[SpecialName]
		[DispId(16)]
		void set_OptionItemBarcordeStartDigits([In] ushort EntryNo, [In] ushort OptionItemNo, [In] byte pVal);

		[SpecialName]
		[DispId(17)]
		byte get_OptionItemBarcordeStopDigits([In] ushort EntryNo, [In] ushort OptionItemNo);

		[SpecialName]
		[DispId(17)]
		void set_OptionItemBarcordeStopDigits([In] ushort EntryNo, [In] ushort OptionItemNo, [In] byte pVal);

		[SpecialName]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_OptionItemDefault([In] ushort EntryNo, [In] ushort OptionItemNo);

		[SpecialName]
		[DispId(18)]
		void set_OptionItemDefault([In] ushort EntryNo, [In] ushort OptionItemNo, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

		/// <summary>
		/// Prompt, PromptLock and WorktypeLockSetting apply to the whole list and take no index.
		/// </summary>
		byte Prompt
		{
			[DispId(19)]
			get;
			[DispId(19)]
			[param: In]
			set;
		}

		byte PromptLock
		{
			[DispId(20)]
			get;
			[DispId(20)]
			[param: In]
			set;
		}

		byte WorktypeLockSetting
		{
			[DispId(21)]
			get;
			[DispId(21)]
			[param: In]
			set;
		}

		[DispId(22)]
		void Set();
	}
}
