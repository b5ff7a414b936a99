/*
 * Keeps one static list of DiskInfo entries, shared by all code. Each entry holds a disk's name
 * and label, plus its total, used and free space as doubles.
 */
using System.Collections.Generic;
using System.Windows.Controls;

internal sealed class DiskRegistry
{
    public static List<DiskInfo> disks;

    public sealed class DiskInfo
    {
        private string diskName;
        private string diskLabel;
        private double totalSpace;
        private double usedSpace;
        private double freeSpace;
        public string DiskName { get; set; }
    }
}
