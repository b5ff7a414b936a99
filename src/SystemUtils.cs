using System;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;

/// <summary>
/// Windows System Restore: restoring to a restore point and deleting one, by its sequence number.
/// </summary>
internal static class SystemUtils
{
    /// <summary>
    /// Asks System Restore (WMI root\default SystemRestore.Restore) to go back to the point; Windows
    /// applies it at the next restart.
    /// </summary>
    public static void RestoreSystemPoint(uint sequenceNumber)
    {
        using ManagementClass systemRestore = new ManagementClass(@"\\.\root\default", "SystemRestore", null);
        using ManagementBaseObject input = systemRestore.GetMethodParameters("Restore");
        input["SequenceNumber"] = sequenceNumber;
        using ManagementBaseObject output = systemRestore.InvokeMethod("Restore", input, null);
        int result = Convert.ToInt32(output["ReturnValue"]);
        if (result != 0)
        {
            throw new Win32Exception(result);
        }
    }

    public static void DeleteRestorePoint(uint sequenceNumber)
    {
        int result = SRRemoveRestorePoint(sequenceNumber);
        if (result != 0)
        {
            throw new Win32Exception(result);
        }
    }

    [DllImport("srclient.dll")]
    private static extern int SRRemoveRestorePoint(uint sequenceNumber);
}
