/*
 * A tool-list item for a device that overrides name, description and pro flag from ToolItemBase,
 * and adds an id and a bitmap icon.
 */
using System.Windows.Media.Imaging;

internal sealed class DeviceToolItem : ToolItemBase
{
    public DeviceToolItem(string id, string name, string description)
    {
        Id = id;
        Name = name;
        Description = description;
    }

    public override string Name { get; set; }

    public string Id { get; }

    public BitmapSource Icon { get; }

    public override string Description { get; }

    public override bool IsPro { get; }

    /// <summary>
    /// A disconnected device applies while it has an instance id to remove.
    /// </summary>
    protected override bool IsApplicable() => !string.IsNullOrEmpty(Id);

    protected override object GetPayload() => Id;

    /// <summary>
    /// Removes the device node with pnputil, as Windows does for a device that is no longer present.
    /// </summary>
    protected override async System.Threading.Tasks.Task RunAsync()
    {
        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("pnputil.exe", $"/remove-device \"{Id}\"")
        {
            CreateNoWindow = true,
            UseShellExecute = false
        };
        using System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
        await process.WaitForExitAsync();
        if (process.ExitCode != 0)
        {
            throw new System.InvalidOperationException("pnputil exited with code " + process.ExitCode + ".");
        }
    }

    /// <summary>
    /// The devices Windows remembers that are not connected now, as pnputil lists them.
    /// </summary>
    public static System.Collections.Generic.List<DeviceToolItem> FindDisconnected()
    {
        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("pnputil.exe", "/enum-devices /disconnected")
        {
            CreateNoWindow = true,
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        using System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
        System.Collections.Generic.List<DeviceToolItem> devices = new System.Collections.Generic.List<DeviceToolItem>();
        string id = null;
        string name = null;
        foreach (string line in process.StandardOutput.ReadToEnd().Split('\n'))
        {
            string[] parts = line.Split(':', 2);
            string value = parts.Length == 2 ? parts[1].Trim() : null;
            if (line.StartsWith("Instance ID"))
            {
                id = value;
            }
            else if (line.StartsWith("Device Description"))
            {
                name = value;
            }
            else if (line.StartsWith("Class Name") && id != null)
            {
                devices.Add(new DeviceToolItem(id, name ?? id, value));
                id = name = null;
            }
        }
        return devices;
    }
}
