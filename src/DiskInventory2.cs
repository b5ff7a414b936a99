/*
 * Static container for disk inventory types: DiskInfo describes a drive's name, path, total and
 * free bytes and readiness; PathInfo describes one path and whether it exists; DiskReport gathers
 * per-path DiskEntry rows beside the list of disks.
 */
using System.Collections.Generic;

public static class DiskInventory2
{
    private static string _primaryPath;
    private static string _secondaryPath;

    public sealed class DiskInfo
    {
        private long _totalBytes;
        private long _freeBytes;
        private bool _isReady;

        public string Name { get; set; }

        public string Path { get; set; }
    }

    public sealed class PathInfo
    {
        private string _path;
        private string _displayName;
        private string _root;
        private bool _isDirectory;

        public bool Exists { get; set; }
    }

    internal sealed class DiskReport
    {
        private List<DiskEntry> _entries;
        private bool? _isComplete;
        /// <summary>
        /// The completion flag and byte totals are nullable, so an unknown total stays distinct
        /// from zero.
        /// </summary>
        private long? _totalBytes;
        private long? _usedBytes;
        private long? _freeBytes;

        public List<DiskInfo> Disks { get; set; }
    }

    internal sealed class DiskEntry
    {
        private long _sizeBytes;
        private long _allocatedBytes;
        private long _fileCount;
        private bool _isDirectory;

        public string Path { get; set; }
    }
}
