using System;
using System.Runtime.InteropServices;
using System.Text;

internal sealed partial class ComInterop
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000010c-0000-0000-c000-000000000046")]
    public interface IComBase
    {
        [PreserveSig]
        void GetClassId(out Guid classId);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000010b-0000-0000-C000-000000000046")]
    public interface IComFile : ComInterop.IComBase
    {
        void GetClassId(out Guid classId);

        [PreserveSig]
        int IsDirty();

        [PreserveSig]
        void SaveToPath([In, MarshalAs(UnmanagedType.LPWStr)] string fileName, uint mode);

        [PreserveSig]
        void LoadFromPath([In, MarshalAs(UnmanagedType.LPWStr)] string fileName, [In, MarshalAs(UnmanagedType.Bool)] bool remember);

        [PreserveSig]
        void SetCurrentFile([In, MarshalAs(UnmanagedType.LPWStr)] string fileName);

        [PreserveSig]
        void RemoveFile([MarshalAs(UnmanagedType.LPWStr)] out string fileName);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214F9-0000-0000-C000-000000000046")]
    private interface IShellLinkNative
    {
        void ReadEntry([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder file, int maxPath, out ComInterop.FileRecord data, ComInterop.PathFlags flags);

        void GetHandle(out nint handle);

        void SetHandle(nint handle);

        void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder path, int maxPath);

        void SetPath([MarshalAs(UnmanagedType.LPWStr)] string path);

        void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder description, int maxLength);

        void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string description);

        void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder arguments, int maxLength);

        void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string arguments);

        void GetHotKey(out short hotKey);

        void SetHotKey(short hotKey);

        void GetShowCommand(out int showCommand);

        void SetShowCommand(int showCommand);

        void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder iconPath, int maxPath, out int iconIndex);

        void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string iconPath, int iconIndex);

        void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string relativePath, int reserved);

        void SetItemIdList(nint handle, ComInterop.ResolveFlags flags);

        void SetDescriptor([MarshalAs(UnmanagedType.LPWStr)] string value);
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
    private struct FileRecord
    {
        public uint Attributes;

        public long CreatedAt;

        public long AccessedAt;

        public long ModifiedAt;

        public uint SizeHigh;

        public uint SizeLow;

        public uint Reserved0;

        public uint Reserved1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string Name;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string ShortName;
    }

    /// <summary>
    /// How a shell link reports its target path.
    /// </summary>
    [System.Flags]
    private enum PathFlags : uint
    {
        ShortPath = 0x1,
        UncPriority = 0x2,
        RawPath = 0x4,
    }

    /// <summary>
    /// How a shell link resolves a target that moved.
    /// </summary>
    [System.Flags]
    private enum ResolveFlags : uint
    {
        NoUi = 0x1,
        Update = 0x4,
        NoUpdate = 0x8,
        NoSearch = 0x10,
        NoTrack = 0x20,
    }
}
