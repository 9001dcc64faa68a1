/*
 * Gets COM interfaces for enumerating microphone and speaker devices from AudioProc.dll through
 * one factory export. Each getter passes its interface GUID to the factory and casts the result,
 * returning null on failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DSS.DeviceOperation
{
	/// <summary>
	/// AudioProcWrapper クラス
	/// AudioProc.dll を dll importして実装
	/// </summary>
	internal class AudioProcWrapper
	{


		/// <summary>
		/// Bound by export ordinal 1, not by name; LPStruct passes the Guid as a pointer to a GUID.
		/// </summary>
		[DllImport("AudioProc.dll", EntryPoint = "#1", CharSet = CharSet.Unicode)]
		internal static extern int AP_GetInstance([In][MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);




		// COMインスタンスを返す
		internal static IEnumMicrophoneDevice GetEnumMicrophoneDevice()
		{
			IEnumMicrophoneDevice enumMicDev = null;

			// A load failure or failed cast is swallowed here, so callers must check for null.
			try
			{
				object obj;
				int result = AP_GetInstance(typeof(IEnumMicrophoneDevice).GUID, out obj);

				// HRESULT convention: any non-negative value, such as 0 or 1, counts as success.
				if (result >= 0)
				{
					enumMicDev = (IEnumMicrophoneDevice)obj;
				}
			}
			catch (Exception)
			{
			}

			return enumMicDev;
		}

		// COMインスタンスを返す
		internal static IEnumSpeakerDevice GetEnumSpeakerDevice()
		{
			IEnumSpeakerDevice enumSpeakerDev = null;

			try
			{
				object obj;
				int result = AP_GetInstance(typeof(IEnumSpeakerDevice).GUID, out obj);

				if (result >= 0)
				{
					enumSpeakerDev = (IEnumSpeakerDevice)obj;
				}
			}
			catch (Exception)
			{
			}

			return enumSpeakerDev;
		}
	}
}
