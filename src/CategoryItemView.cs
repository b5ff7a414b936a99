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
