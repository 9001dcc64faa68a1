/*
 * Maps a COM interface, matched by its GUID and extending IOLDMWorktypeIDTable, that exposes a
 * string table indexed by EntryNo and two read-only counts, NumOfMaxWorktypeID and WorkTypeIDSize.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[TypeIdentifier]
	[Guid("7A22D468-FF38-47A4-8601-6F697281D9BC")]
	public interface IOLDMWorktypeIDTable2 : IOLDMWorktypeIDTable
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

		ushort NumOfMaxWorktypeID
		{
			[DispId(5)]
			get;
		}

		ushort WorkTypeIDSize
		{
			[DispId(6)]
			get;
		}

		/// <summary>
		/// Unlike the two counts above, NumOfWorktypeIDEntry can be set.
		/// </summary>
		ushort NumOfWorktypeIDEntry
		{
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			set;
		}

		[IndexerName("WorkTypeID")]
		string this[[In] ushort EntryNo]
		{
			// These strings cross COM as BSTRs in both directions.
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(8)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(9)]
		void Set();
	}
}
