/*
 * Keeps process-wide static state next to COM interop declarations. The state is three
 * SemaphoreSlim instances, each with one slot, and a cached BitmapSource. The declarations are a
 * class-id interface, a persisted-file interface derived from it, two interfaces sharing one GUID,
 * and a sequential record that ReadPath fills. Each COM interface is IUnknown-based, so its
 * methods map to vtable slots in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Media.Imaging;

/// <summary>
/// Loads icons and images for files and shell shortcuts.
/// </summary>
internal sealed partial class ImageLoader
{
    /// <summary>
    /// An initial and maximum count of one lets only one caller hold it at a time; being static,
    /// that limit spans every ImageLoader in the process.
    /// </summary>
    private static readonly SemaphoreSlim GetIconFromFileSemaphore = new SemaphoreSlim(1, 1);

    private static readonly SemaphoreSlim IconExtractorSemaphore = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Static, so one bitmap is shared by every ImageLoader instance.
    /// </summary>
    private static BitmapSource cachedBitmap;

    private static readonly SemaphoreSlim ConvertBitmapToBitmapImageSemaphore = new SemaphoreSlim(1, 1);

    [ComImport]
    [Guid("0000010c-0000-0000-c000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClassIdProvider
    {
        [PreserveSig]
        void GetClassID(out Guid pClassID);
    }

    /// <summary>
    /// Same GUID as IShellLinkBinder, so either can be cast from the same COM object; the two
    /// differ only in the argument types of ReadPath and Resolve.
    /// </summary>
    [ComImport]
    [Guid("000214F9-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IShellLinkNative
    {
        /// <summary>
        /// Keep these methods in this order, because each maps to the next vtable slot. cchMaxPath
        /// gives the StringBuilder capacity in characters, and the native side writes into that
        /// buffer.
        /// </summary>
        void ReadPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxPath,
            IntPtr pfd, int fFlags);
        void GetIdList(out IntPtr ppidl);
        void SetIdList(IntPtr pidl);
        void ReadDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cchMaxName);
        void WriteDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
        void ReadWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cchMaxPath);
        void WriteWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
        void ReadArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cchMaxPath);
        void WriteArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
        void ReadHotkey(out short pwHotkey);
        void WriteHotkey(short wHotkey);
        void ReadShowCommand(out int piShowCmd);
        void WriteShowCommand(int iShowCmd);
        void ReadIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cchMaxPath, out int piIcon);
        void WriteIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);
        void WriteRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, int dwReserved);
        void Resolve(IntPtr hwnd, int fFlags);
        void WritePath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
    }

    [ComImport]
    [Guid("0000010b-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileDocument : IClassIdProvider
    {
        /// <summary>
        /// Redeclared with new because COM interop does not lay out inherited interface members in
        /// the derived vtable; without it every later slot shifts by one and calls reach the wrong
        /// method.
        /// </summary>
        new void GetClassID(out Guid pClassID);

        /// <summary>
        /// PreserveSig returns the raw HRESULT as this int instead of the runtime turning a failure
        /// code into an exception.
        /// </summary>
        [PreserveSig]
        int IsDirty();

        [PreserveSig]
        void Load([In, MarshalAs(UnmanagedType.LPWStr)] string pszFileName, uint dwMode);

        [PreserveSig]
        void Save([In, MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [In, MarshalAs(UnmanagedType.Bool)] bool fRemember);

        [PreserveSig]
        void SaveCompleted([In, MarshalAs(UnmanagedType.LPWStr)] string pszFileName);

        [PreserveSig]
        void GetCurrentFile([MarshalAs(UnmanagedType.LPWStr)] out string pszFileName);
    }

    [ComImport]
    [Guid("000214F9-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    private interface IShellLinkBinder
    {
        /// <summary>
        /// Unlike IShellLinkNative.ReadPath, the find data comes back as a marshaled FileFindData
        /// and the flags are a PathFlags value, not a raw pointer and an int.
        /// </summary>
        void ReadPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxPath,
            out FileFindData pfd, PathFlags fFlags);
        void GetIdList(out IntPtr ppidl);
        void SetIdList(IntPtr pidl);
        void ReadDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cchMaxName);
        void WriteDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
        void ReadWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cchMaxPath);
        void WriteWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
        void ReadArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cchMaxPath);
        void WriteArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
        void ReadHotkey(out short pwHotkey);
        void WriteHotkey(short wHotkey);
        void ReadShowCommand(out int piShowCmd);
        void WriteShowCommand(int iShowCmd);
        void ReadIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cchMaxPath, out int piIcon);
        void WriteIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);
        void WriteRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, int dwReserved);
        void Resolve(IntPtr hwnd, ResolveFlags fFlags);
        void WritePath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
    }

    /// <summary>
    /// Pack = 4 puts the three long time fields at offsets 4, 12 and 20 instead of 8, 16 and 24.
    /// With CharSet.Auto resolving to Unicode, the two inline strings take 520 and 28 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
    private struct FileFindData
    {
        public uint Attributes;
        public long CreationTime;
        public long AccessTime;
        public long WriteTime;
        public uint SizeHigh;
        public uint SizeLow;
        public uint Reserved0;
        public uint Reserved1;
        /// <summary>
        /// ByValTStr stores the name inline as a fixed 260-character field, not a pointer, so it
        /// counts toward the record's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string FileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string AlternateFileName;
    }
}
