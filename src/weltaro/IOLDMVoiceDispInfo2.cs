/*
 * Maps a COM interface, matched by its GUID, with byte display-mode properties for play and
 * record; each property's getter and setter share one DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[Guid("9D79781C-5979-4CFB-A31F-AB246A90FC0B")]
	[TypeIdentifier]
	public interface IOLDMVoiceDispInfo2 : IOLDMVoiceDispInfo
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

		byte DispModePlay
		{
			[DispId(5)]
			get;
			[DispId(5)]
			[param: In]
			set;
		}

		byte DispModeRec
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		[DispId(7)]
		void Set();
	}
}
