/// <summary>
/// A window's saved position and size, each nullable so an unset value stays distinct from zero,
/// together with a key and a GUID string, built on CacheHolder.
/// </summary>
internal sealed class WindowPlacement : CacheHolder
{
    public double? Top { get; set; }
    public double? Left { get; set; }
    public double? Height { get; set; }
    public double? Width { get; set; }
    public string Key { get; set; }
    /// <summary>
    /// GUID
    /// </summary>
    public string Guid { get; set; }
}
