/// <summary>
/// List entry with a Name promised non-null by its initializer and an optional bitmap Icon.
/// </summary>
internal sealed class ListItemView
{
    private int tickCount;

    public string Name
    {
        get;
        set;
    } = default!;

    public System.Windows.Media.Imaging.BitmapSource? Icon { get; set; }
}
