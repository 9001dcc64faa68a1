/*
 * Maps a COM interface, matched by its GUID and extending IOLDMVoicePlaybackInfo, with properties
 * for playback modes, skip intervals and filters; TypeIdentifier lets copies embedded in different
 * assemblies count as one type.
 */
using System;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[TypeIdentifier]
	[Guid("E13CE996-FB54-4473-B362-34B376BD2FB0")]
	public interface IOLDMVoicePlaybackInfo2 : IOLDMVoicePlaybackInfo
	{
		/// <summary>
		/// Keep these members in this order: a ComImport interface's vtable follows declaration
		/// order, so reordering them would make calls land in the wrong slot.
		/// </summary>
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		uint Version
		{
			[DispId(4)]
			get;
		}

		ushort PlayMode
		{
			[DispId(5)]
			get;
			[DispId(5)]
			[param: In]
			set;
		}

		byte PlaySpeedMode
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		byte SlowPlayMode
		{
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			set;
		}

		byte FastPlayMode
		{
			[DispId(8)]
			get;
			[DispId(8)]
			[param: In]
			set;
		}

		ushort BackSkipInterval
		{
			[DispId(9)]
			get;
			[DispId(9)]
			[param: In]
			set;
		}

		byte RewMode
		{
			[DispId(10)]
			get;
			[DispId(10)]
			[param: In]
			set;
		}

		ushort ForwardSkipInterval
		{
			[DispId(11)]
			get;
			[DispId(11)]
			[param: In]
			set;
		}

		/// <summary>
		/// Unlike the settable skip intervals, MaxSkipInterval is read-only.
		/// </summary>
		byte MaxSkipInterval
		{
			[DispId(12)]
			get;
		}

		byte SkipIntervalMode
		{
			[DispId(13)]
			get;
			[DispId(13)]
			[param: In]
			set;
		}

		byte NoiseCancelMode
		{
			[DispId(14)]
			get;
			[DispId(14)]
			[param: In]
			set;
		}

		byte VoiceFilter
		{
			[DispId(15)]
			get;
			[DispId(15)]
			[param: In]
			set;
		}

		[DispId(16)]
		void Set();
	}
}
