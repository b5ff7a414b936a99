/// <summary>
/// Optional window height and width, stored with a key and a guid string.
/// </summary>
internal sealed class WindowSettings : TextCache
{
    public double? Height { get; set; }
    public double? Width { get; set; }
    public string Key { get; set; }
    public string Guid { get; set; }
}
