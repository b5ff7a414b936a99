/*
 * Shows one LibreHardwareMonitor sensor as a row in the list. Its readings and limits are held as
 * display strings, alongside flags for limits and parameters. Only IsDetailsExpanded and IsLast
 * can change once the row is built.
 */
using System.Collections.Generic;
using LibreHardwareMonitor.Hardware;

internal sealed class SensorItem2 : ObservableModel
{
    private readonly SensorType sensorType;
    private readonly SensorSample sample;

    public string Id { get; }

    public string Name { get; }

    public bool IsDefaultHidden { get; }

    /// <summary>
    /// The limits are strings ready for display, so any formatting is already applied.
    /// </summary>
    public string LowLimit { get; }

    public string HighLimit { get; }

    public string CriticalLowLimit { get; }

    public string CriticalHighLimit { get; }

    public bool HasLimits { get; }

    public IReadOnlyList<SettingOption> Parameters { get; }

    public bool HasParameters { get; }

    public bool IsDetailsExpanded { get; set; }

    /// <summary>
    /// Only code in the same assembly can set this.
    /// </summary>
    public bool IsLast { get; internal set; }

    public string Current { get; }

    public string Minimum { get; }

    public string Maximum { get; }

    public string Average { get; }
}
