/// <summary>
/// A named tweak variable holding a string value, both settable.
/// </summary>
public sealed class TweakVariable
{
    public string Name { get; set; }
    public string Value { get; set; }
}
