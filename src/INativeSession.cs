/*
 * Declares a COM interface that is bound by GUID to a native interface and called through
 * IUnknown, with every method returning a uint result. Strings go in as wide-character pointers.
 * Text comes back through StringBuilder buffers the caller sizes, with the capacity passed as the
 * int that follows. Handles and pointers come back as nint out parameters. The method order must
 * not change, because COM calls each method by its vtable slot, so reordering would invoke the
 * wrong native method.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

[ComImport]
[Guid("EA502723-A23D-11d1-A7D3-0000F87571E3")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeSession
{
	uint SetValue([MarshalAs(UnmanagedType.LPWStr)] string item, [MarshalAs(UnmanagedType.LPWStr)] string item2, uint item3);

	uint RemoveValue([MarshalAs(UnmanagedType.LPWStr)] string item, uint item2);

	uint Reset(uint item);

	uint DeleteValue([MarshalAs(UnmanagedType.LPWStr)] string item, uint item2);

	uint Register([MarshalAs(UnmanagedType.Bool)] bool item, [MarshalAs(UnmanagedType.Bool)] bool item2, [MarshalAs(UnmanagedType.LPStruct)] Guid item3, [MarshalAs(UnmanagedType.LPStruct)] Guid item4);

	uint Initialize();

	uint GetName([MarshalAs(UnmanagedType.LPWStr)] StringBuilder item, int item2);

	uint GetTitle([MarshalAs(UnmanagedType.LPWStr)] StringBuilder item, int item2);

	uint SetTitle([MarshalAs(UnmanagedType.LPWStr)] string item);

	uint GetPath([MarshalAs(UnmanagedType.LPWStr)] StringBuilder item, int item2);

	uint GetPropertyName(uint item, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder item2, int item3);

	uint GetPropertyPath(uint item, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder item2, int item3);

	uint GetHandle(uint item, out nint item2);

	uint GetCount(out uint pdwDataType);

	uint Compare(uint dwDataType, uint cbData);

	uint GetPointer(out nint pdwDataType);

	uint GetDescription([MarshalAs(UnmanagedType.LPWStr)] StringBuilder item, int item2);

	uint GetBuffer(out nint item);
}
