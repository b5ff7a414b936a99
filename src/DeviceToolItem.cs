/*
 * A tool-list item for a device that overrides name, description and pro flag from ToolItemBase,
 * and adds an id and a bitmap icon.
 */
using System.Windows.Media.Imaging;

internal sealed class DeviceToolItem : ToolItemBase
{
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
    }
}
