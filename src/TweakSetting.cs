/*
 * Holds one tweak setting: its group, description, selectable values, descriptors and the value
 * now chosen. Choosing an enabled value switches off the recorded default and drops it.
 */
using System.Collections.Generic;

public sealed class TweakSetting : NotifyingModel
{
    #region Fields
    private IPluginHost _currentValue;
    public IPluginHost DefaultItem;
    #endregion

    #region Properties
    public bool IsEdited { get; set; }

    public string GroupName { get; set; }

    public string Description { get; set; }

    public List<IPluginHost> Values { get; set; }
    public IPluginHost CurrentValue 
    { 
        get { return _currentValue; }
        set
        {
            _currentValue = value;
            // An enabled choice sets the stored default's IsEnabled to false and clears the
            // reference, so later assignments leave it alone. A null or disabled choice keeps
            // DefaultValue as it was.
            if(value is not null && value.IsEnabled && DefaultValue is not null)
            {
                DefaultValue.IsEnabled = false;
                DefaultValue = null;
            }
        }
    }
    public IPluginHost DefaultValue { get; set; }
    public SettingDescriptor SettingItem { get; set; }
    public ValueDescriptor SettingMeta { get; set; }
    #endregion

}
