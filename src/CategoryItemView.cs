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

    /// <summary>
    /// A row of the category tree; a header's ToggleHeaderCommand hands its node to toggleHeader,
    /// which opens or closes the group under it.
    /// </summary>
    public CategoryItemView(CategoryNode category, Action<CategoryNode> toggleHeader, IReadOnlyDictionary<string, MaterialIconKind> iconMap, bool isFirstInGroup, bool isLastInGroup)
    {
        this.category = category;
        this.toggleHeader = toggleHeader;
        this.iconMap = iconMap;
        Name = category.Name;
        Header = category.SectionKey;
        IsHeader = category.IsHeader;
        IsExpanded = category.IsExpanded;
        IsFirstInGroup = isFirstInGroup;
        IsLastInGroup = isLastInGroup;
        Icon = category.IconKey != null && iconMap != null && iconMap.TryGetValue(category.IconKey, out MaterialIconKind icon) ? icon : default;
        Values = category.Values;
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
