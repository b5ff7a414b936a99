/*
 * Holds one setting's state for binding: labels, allowed values, optional numeric limits,
 * descriptions, status styling, and the WPF visibility of a combo box or a text box.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

public sealed class SettingItem : NotifyingModel
{
    public StoreProduct2 product;
    public bool? state;

    /// <summary>
    /// Properties without setters, such as this one, can be assigned only while the object is
    /// created, so they stay fixed afterwards.
    /// </summary>
    public bool IsSelectedDefault { get; }
    public string DefaultLabel { get; set; }
    public string Name { get; }
    public string NameClean { get; }
    public string DisplayName { get; }
    public MaterialIconKind Icon { get; private set; }
    public IEnumerable<string> Values { get; }
    public string SelectedLabel { get; set; }
    /// <summary>
    /// These limits are nullable, so a setting can carry no minimum, maximum or step at all.
    /// </summary>
    public long? Min { get; }
    public long? Max { get; }
    public long? Step { get; }
    public long? LimitText { get; }
    public string TextBoxToolTip { get; }
    public string SelectedRaw { get; }
    public string CustomValue { get; set; }
    public Visibility ComboBoxVisibility { get; }
    public Visibility TextBoxVisibility { get; }
    public bool CanReset { get; }
    public bool HasChanges { get; }
    public bool ShowFullDescription { get; set; }
    public string DescriptionShort { get; }
    public string DescriptionLong { get; }
    public string Recommendation { get; }
    public string Consider { get; }
    public Visibility ConsiderVisibility { get; }
    /// <summary>
    /// These status members are plain auto-properties, so setting them raises no change
    /// notification of their own.
    /// </summary>
    public string Status { get; set; }
    public SolidColorBrush StatusForeground { get; set; }
    public double StatusOpacity { get; set; }
}
