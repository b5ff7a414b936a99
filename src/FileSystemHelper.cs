using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

#nullable disable
internal static class FileSystemHelper
{
  private static int _retryCount;

  [DllImport("kernel32.dll", EntryPoint = "MoveFileEx")]
  private static extern bool MoveFileEx(string existingFileName, string newFileName, int flags);

  private static class PackageIndex
  {
    internal struct FileHandle
    {
      private readonly string _path;
      private FileStream _stream;
    }

    internal sealed class PackageEntry
    {
      public string Id;
      private string _source;
      public string Title;
      public string Description;
      public bool IsEnabled;
      public bool IsHidden;
      public bool IsRequired;
      public bool IsCached;
      public bool IsLocked;
      public bool IsDeprecated;
      public string Checksum;
      private string _location;
    }
  }

  private static class AssemblyResolver
  {
    internal static readonly Dictionary<string, Assembly> LoadedAssemblies;
  }

  private sealed class ByteBuffer
  {
    private byte[] _data;
    private int _offset;
    private int _length;
  }

  private struct ReleaseInfo
  {
    public Version Version;
    public bool IsPrerelease;
    public string Name;
    public string TagName;
    public bool IsDraft;
    public string HtmlUrl;
    public bool IsLatest;
  }
}
