/*
 * Exposes, for one setting descriptor, a font, a handler string and flags telling which value
 * options exist.
 */
using System.Windows.Media;

internal sealed class ValueOptionsViewModel
{
    private ValueDescriptor2 _descriptor;
    private bool _isOptional;

    public FontFamily MyFontFamily { get; }

    public string ValueHandler { get; }

    public bool ContainsOpt { get; }

    public bool ContainsOn { get; }

    public bool ContainsOff { get; }

    public bool ContainsBest { get; }

    public bool ContainsDefault { get; }
}
