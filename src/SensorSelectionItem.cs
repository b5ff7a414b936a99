/*
 * Represents one selectable sensor type in a list, with a name, a Material icon and an accent
 * brush. isInitialized is tracked separately from isSelected.
 */
using Material.Icons;
using System.Windows.Media;

internal sealed class SensorSelectionItem : ObservableModel {
    /// <summary>
    /// Receives the sensor type together with a bool, so one handler can serve every item and tell
    /// which type changed.
    /// </summary>
    private readonly System.Action<LibreHardwareMonitor.Hardware.SensorType, bool> selectionChanged;
    private bool isSelected, isInitialized;
    private readonly LibreHardwareMonitor.Hardware.SensorType sensorType;
    private readonly string name;
    private readonly MaterialIconKind icon;
    private readonly Brush accentBrush;

    public LibreHardwareMonitor.Hardware.SensorType SensorType { get; }
    public string Name { get; }
    public MaterialIconKind Icon { get; }
    public Brush AccentBrush { get; }
    public bool IsSelected { get; set; }
}
