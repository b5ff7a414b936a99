/*
 * Backs a single option card in the UI. It shows a name, description and icon, and exposes a
 * toggle, a drop-down of selectable options or an action button, each with its own Visibility.
 * Only SelectedOption, IsEnabled and StatusOpacity go through Set. Everything else is fixed at
 * construction, except IsToggleChecked, which is a plain auto property. A stored callback, a
 * device and module descriptor, and a cancellation source for refresh work support it.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

internal sealed class OptionItem : ObservableModel
{
    private readonly Action _onChanged;
    private DeviceDescriptor2 _device;
    /// <summary>
    /// Three-state: null means the on/off state is not yet known, separately from true and false.
    /// </summary>
    private bool? _isEnabled;
    private SelectableOption _selectedOption;
    private double _statusOpacity;
    /// <summary>
    /// Not readonly, so each refresh can swap in a new source.
    /// </summary>
    private CancellationTokenSource _refreshCancellation;
    private readonly ModuleDescriptor _module;
    private readonly ObservableCollection<SelectableOption> _options;

    public string Name { get; }

    public string Description { get; }

    public MaterialIconKind Icon { get; }

    public Visibility ProVisibility { get; }

    public Visibility ToggleVisibility { get; }

    public Visibility SelectionVisibility { get; }

    public Visibility ActionVisibility { get; }

    public RelayCommand ActionCommand { get; }

    public string ActionText { get; }

    public MaterialIconKind ActionIcon { get; }

    public bool IsActionEnabled { get; }

    public bool IsPolicyEnabled { get; }

    public bool IsRecommended => _module?.IsRecommended == true;

    /// <summary>
    /// The collection reference never changes, but its contents can.
    /// </summary>
    public ObservableCollection<SelectableOption> Options => _options;

    public SelectableOption SelectedOption
    {
        get => _selectedOption;
        set => Set(ref _selectedOption, value);
    }

    public bool? IsEnabled
    {
        get => _isEnabled;
        set => Set(ref _isEnabled, value);
    }

    /// <summary>
    /// Not routed through Set, so assigning it gives no change notification, unlike IsEnabled.
    /// </summary>
    public bool? IsToggleChecked { get; set; }

    public Style CheckBoxStyle { get; }

    public string ToggleText { get; }

    public string StatusText { get; }

    public Brush StatusForeground { get; }

    public double StatusOpacity
    {
        get => _statusOpacity;
        // Private setter: only this class changes the opacity.
        private set => Set(ref _statusOpacity, value);
    }
}
