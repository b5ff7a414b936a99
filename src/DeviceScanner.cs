using System;
using System.Collections.Generic;
using System.Management;

/// <summary>
/// Lists the machine's PCI devices through WMI (Win32_PnPEntity), one DeviceInfo each.
/// </summary>
internal sealed class DeviceScanner : ayx
{
    public static List<DeviceInfo> Scan()
    {
        List<DeviceInfo> devices = new List<DeviceInfo>();
        using ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"SELECT DeviceID, Name, Manufacturer, PNPClass, Status FROM Win32_PnPEntity WHERE DeviceID LIKE 'PCI\\%'");
        foreach (ManagementBaseObject entity in searcher.Get())
        {
            devices.Add(new DeviceInfo
            {
                Id = (string)entity["DeviceID"],
                DeviceInstancePath = (string)entity["DeviceID"],
                Name = (string)entity["Name"],
                Manufacturer = (string)entity["Manufacturer"],
                Vendor = (string)entity["Manufacturer"],
                DeviceClass = (string)entity["PNPClass"],
                Status = (string)entity["Status"],
                LogicalProcessorCount = Environment.ProcessorCount,
            });
        }
        return devices;
    }
}
