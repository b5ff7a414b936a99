/*
 * View model for one setting row, keeping applied and current values, a label map for values, a
 * description and kind, and status text with its brush and opacity. sharedContext and
 * pendingToggle are public fields rather than properties, so WPF bindings and change notification
 * do not reach them directly.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using App.Views;
using Material.Icons;

public sealed class SettingViewModel : ObservableModel
{
    private SettingsController settingsController;
    private ToggleItem toggle;
    /// <summary>
    /// appliedValue and currentValue are held separately, so the row can carry a value that differs
    /// from the one last applied.
    /// </summary>
    private string appliedValue;
    private string currentValue;
    public ProfileSettingInfo sharedContext;
    private readonly Dictionary<string, string> valueLabels;
    private string description;
    private ValueKind valueKind;
    public bool? pendingToggle;
    private CancellationTokenSource statusCancellation;

    public string DefaultLabel { get; set; }
    public string Name { get; }
    public string NameClean { get; }
    public MaterialIconKind Icon { get; private set; }
    public IEnumerable<string> Values { get; }
    public string SelectedLabel { get; set; }
    public string CustomValue { get; set; }
    public bool ShowFullDescription { get; set; }
    public string Status { get; set; }
    public SolidColorBrush StatusForeground { get; set; }
    public double StatusOpacity { get; set; }
}
