/*
 * Maps a COM interface, matched by its GUID and extending IOLDMVoiceGuidanceInfo, with five
 * read-write byte properties and a read-only Version.
 */
using System;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[Guid("EEF4F0E3-C66C-41C8-AFE2-ACF054A2B838")]
	[TypeIdentifier]
	public interface IOLDMVoiceGuidanceInfo2 : IOLDMVoiceGuidanceInfo
	{
		[DispId(2)]
		void Flush();

		[DispId(3)]
		void Reset();

		/// <summary>
		/// Version declares only a getter, so code that assigns it through this interface does not
		/// compile.
		/// </summary>
		uint Version
		{
			[DispId(4)]
			get;
		}

		byte VoiceGuidanceEnable
		{
			[DispId(5)]
			get;
			[DispId(5)]
			[param: In]
			set;
		}

		byte VoiceGuidancePlayMode
		{
			[DispId(6)]
			get;
			[DispId(6)]
			[param: In]
			set;
		}

		byte VoiceGuidSlowPlaySpeed
		{
			[DispId(7)]
			get;
			[DispId(7)]
			[param: In]
			set;
		}

		byte VoiceGuidFastPlaySpeed
		{
			[DispId(8)]
			get;
			[DispId(8)]
			[param: In]
			set;
		}

		byte VoiceGuidVolumeLevel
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
