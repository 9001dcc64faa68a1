/*
 * Maps a COM interface that returns COLDMEnumDevice and COLDMDevice objects through out
 * parameters. Advise takes an IOLDMDeviceNotification and hands back a uint, and Unadvise takes a
 * uint; since no method uses PreserveSig, a failing HRESULT surfaces as an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace weltaro
{
	[ComImport]
	[Guid("4EF9F698-1860-4922-BC05-4C7C424F2319")]
	[TypeIdentifier]
	public interface IOLDeviceManager
	{
		[DispId(4)]
		void EnumDevices([MarshalAs(UnmanagedType.Interface)] out COLDMEnumDevice ppObject);

		[DispId(6)]
		void GetDevice([In] uint DeviceHandle, [MarshalAs(UnmanagedType.Interface)] out COLDMDevice ppObject);

		[DispId(7)]
		void Advise([In] [MarshalAs(UnmanagedType.Interface)] IOLDMDeviceNotification pUnk, out uint pdw);

		[DispId(8)]
		void Unadvise([In] uint dw);
	}
}
