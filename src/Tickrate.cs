/*
 * Display entry that pairs a name with a BitmapSource icon and also exposes a read-only TickName.
 */
using System.Windows.Media.Imaging;

internal sealed class Tickrate
{
    private string name;
    private int tick;
    private BitmapSource icon;

    public string Name { get => name; set => name = value; }
    public string TickName { get; }
    public BitmapSource Icon { get => icon; set => icon = value; }
}
