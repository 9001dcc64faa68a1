/*
 * Maps a COM interface, matched by its GUID and extending IOLDMTimerRecordingInfo, that holds
 * timer recording settings for each entry. Callers read or write a per-entry value by passing an
 * EntryNo, and nothing on the managed side checks that number's range.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[Guid("BF361014-6881-4508-9C5F-A8E8CAFFA1EA")]
	[TypeIdentifier]
	public interface IOLDMTimerRecordingInfo2 : IOLDMTimerRecordingInfo
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		uint Version { [DispId(4)] get; }

		ushort NumOfMaxTimerRecSetup { [DispId(5)] get; }

		/// <summary>
		/// An interface can carry only one indexer name, so TimerEnable is the indexer and the
		/// other indexed COM properties are declared below as get_/set_ method pairs that share a
		/// DispId.
		/// </summary>
		[IndexerName("TimerEnable")]
		byte this[[In] ushort EntryNo]
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		[SpecialName]
		[DispId(7)]
		byte get_TimerSchedule([In] ushort EntryNo);

		[SpecialName]
		[DispId(7)]
		void set_TimerSchedule([In] ushort EntryNo, [In] byte pVal);

		/// <summary>
		/// By default, DateTime is marshalled to COM as an OLE Automation date.
		/// </summary>
		[SpecialName]
		[DispId(8)]
		DateTime get_RecordStartTime([In] ushort EntryNo);

		[SpecialName]
		[DispId(8)]
		void set_RecordStartTime([In] ushort EntryNo, [In] DateTime pVal);

		[SpecialName]
		[DispId(9)]
		DateTime get_RecordStopTime([In] ushort EntryNo);

		[SpecialName]
		[DispId(9)]
		void set_RecordStopTime([In] ushort EntryNo, [In] DateTime pVal);

		[SpecialName]
		[DispId(10)]
		byte get_RecordMode([In] ushort EntryNo);

		[SpecialName]
		[DispId(10)]
		void set_RecordMode([In] ushort EntryNo, [In] byte pVal);

		[SpecialName]
		[DispId(11)]
		byte get_RecordSensitivity([In] ushort EntryNo);

		[SpecialName]
		[DispId(11)]
		void set_RecordSensitivity([In] ushort EntryNo, [In] byte pVal);

		[SpecialName]
		[DispId(12)]
		ushort get_TimerRecFolderNo([In] ushort EntryNo);

		[SpecialName]
		[DispId(12)]
		void set_TimerRecFolderNo([In] ushort EntryNo, [In] ushort pVal);

		[DispId(13)]
		void Set();
	}
}
