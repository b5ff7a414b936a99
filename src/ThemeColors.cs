public sealed class ThemeColors
{
    public static readonly TileGroups.TileHolder Primary;

    public static readonly TileGroups.TileHolder Secondary;

    public static readonly TileGroups.TileHolder Tertiary;

    public static readonly TileGroups.TileHolder Highlight;
}
