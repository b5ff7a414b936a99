using System;
using System.Collections.Generic;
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

    /// <summary>
    /// The restore points that System Restore keeps (WMI root\default SystemRestore): sequence
    /// number, description, creation time and type code.
    /// </summary>
    public static List<(uint SequenceNumber, string Description, DateTime Created, uint Type)> ListRestorePoints()
    {
        using ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"\\.\root\default", "SELECT * FROM SystemRestore");
        List<(uint, string, DateTime, uint)> points = new List<(uint, string, DateTime, uint)>();
        foreach (ManagementBaseObject point in searcher.Get())
        {
            points.Add((Convert.ToUInt32(point["SequenceNumber"]), (string)point["Description"], ManagementDateTimeConverter.ToDateTime((string)point["CreationTime"]), Convert.ToUInt32(point["RestorePointType"])));
        }
        return points;
    }

    /// <summary>
    /// Creates a restore point of the settings-change type (12) through SystemRestore.CreateRestorePoint.
    /// </summary>
    public static void CreateRestorePoint(string description) => Invoke("CreateRestorePoint", input =>
    {
        input["Description"] = description;
        input["RestorePointType"] = 12u;
        input["EventType"] = 100u;
    });

    /// <summary>
    /// Turns System Restore on for the drive (for example "C:\\") through SystemRestore.Enable.
    /// </summary>
    public static void EnableSystemRestore(string drive) => Invoke("Enable", input => input["Drive"] = drive);

    private static void Invoke(string method, Action<ManagementBaseObject> fill)
    {
        using ManagementClass systemRestore = new ManagementClass(@"\\.\root\default", "SystemRestore", null);
        using ManagementBaseObject input = systemRestore.GetMethodParameters(method);
        fill(input);
        using ManagementBaseObject output = systemRestore.InvokeMethod(method, input, null);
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
