/*
 * Holds a named on/off toggle. Only Name and IsEnabled are public; the description, category, icon
 * path, tooltip and settings list are private fields.
 */
using System.Collections.Generic;

public sealed class ToggleItem
{
    private string description;
    private string category;
    private string iconPath;
    private string tooltip;
    private List<ProfileSettingInfo> settings;

    public string Name
    {
        get;
        set;
    }
    public bool IsEnabled
    {
        get;
        set;
    }
}
