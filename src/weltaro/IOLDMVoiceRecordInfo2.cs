/*
 * Maps a COM interface, matched by its GUID and extending IOLDMVoiceRecordInfo, with five
 * read-write byte recording properties and a read-only Version.
 */
using System;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[Guid("808E1F4B-D794-4744-89CD-BE4C12C56A70")]
	[TypeIdentifier]
	public interface IOLDMVoiceRecordInfo2 : IOLDMVoiceRecordInfo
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

		/// <summary>
		/// Because of [param: In], the set value is marshalled one way only, from the caller to the
		/// COM object.
		/// </summary>
		byte RecMode
		{
			[DispId(5)]
			get;
			[DispId(5)]
			[param: In]
			set;
		}

		byte RecSensitivity
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		byte VcvaMode
		{
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			set;
		}

		byte WindFilter
		{
			[DispId(8)]
			get;
			[DispId(8)]
			[param: In]
			set;
		}

		byte DvmSetting
		{
			[DispId(9)]
			get;
			[DispId(9)]
			[param: In]
			set;
		}

		[DispId(10)]
		void Set();
	}
}
