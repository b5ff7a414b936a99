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
}
