/*
 * An option row for a font setting, whose current flag can be set only inside the assembly.
 */
using System.Windows;
using System.Windows.Media;

internal sealed class FontOptionItem : ObservableModel
{
    private bool isCurrent;
    
    private ValueDescriptor descriptor;
    
    private bool isActive;

    public bool IsCurrent
    {
        get;
        internal set;
    }

    /// <summary>
    /// Each read builds a new FontFamily from an empty name, and every Contains flag below always
    /// returns false.
    /// </summary>
    public FontFamily MyFontFamily => new FontFamily("");

    public string ValueHandler => "";

    public bool ContainsOpt => false;

    public bool ContainsOn => false;

    public bool ContainsOff => false;

    public bool ContainsBest => false;

    public bool ContainsDefault => false;
}
