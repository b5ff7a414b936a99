/*
 * Wraps one category node for display, copying its name, header state, expansion, icon and values
 * once at construction. A header row gets a label with the node's count, and its toggle command
 * passes the node back to the owner's callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Material.Icons;

internal sealed class CategoryItemView : ObservableModel
{
    private readonly CategoryNode category;
    private readonly Action<CategoryNode> toggleHeader;
    private readonly IReadOnlyDictionary<string, MaterialIconKind> iconMap;
    private readonly string iconPath;
    private BitmapSource imageIcon;
    private int imageRequest;
    private bool isImageLoading;
    private bool isImageLoaded;

    public CategoryItemView(CategoryNode category, Action<CategoryNode> toggleHeader, IReadOnlyDictionary<string, MaterialIconKind> iconMap)
    {
        this.category = category;
        this.toggleHeader = toggleHeader;
        this.iconMap = iconMap;
        Name = category.Name;
        // A header named "Audio" with Count 3 reads "Audio (3)"; other rows get null.
        Header = category.IsHeader ? category.Name + " (" + category.Count + ")" : null;
        IsHeader = category.IsHeader;
        IsExpanded = category.IsExpanded;
        // A null key, a null map or a key missing from the map all give the enum's default value.
        Icon = category.IconKey != null && iconMap != null && iconMap.TryGetValue(category.IconKey, out MaterialIconKind icon) ? icon : default;
        Values = category.Values;
        // A null callback leaves the command doing nothing when run.
        ToggleHeaderCommand = new RelayCommand(() => toggleHeader?.Invoke(category));
    }

    public string Name { get; }
    public string Header { get; }
    public bool IsHeader { get; }
    public bool IsExpanded { get; }
    public bool IsFirstInGroup { get; }
    public bool IsLastInGroup { get; }
    public MaterialIconKind Icon { get; }
    public BitmapSource ImageIcon => imageIcon;
    public ObservableCollection<SettingValueCell> Values { get; }
    public ICommand ToggleHeaderCommand { get; }
}
