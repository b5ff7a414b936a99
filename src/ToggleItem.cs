/*
 * Holds a named on/off toggle. Only Name and IsEnabled are public; the description, category, icon
 * path, tooltip and settings list are private fields.
 */
using System.Collections.Generic;

public sealed partial class ToggleItem
{
    private string description;
    private string category;
    private string iconPath;
    private string tooltip;
    private List<ProfileSettingInfo> settings;

    public bool IsEnabled
    {
        get;
        set;
    }
}
