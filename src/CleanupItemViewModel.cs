/*
 * Bindable state for one cleanup entry: its name, a size held as a double, whether it is marked
 * for deletion, and a status line with its own brush and opacity.
 */
using System.ComponentModel;
using System.Numerics;
using System.Threading;
using System.Windows;
using System.Windows.Media;

internal sealed class CleanupItemViewModel : NotifyingModel
{
    #region Private Fields

    private string _name;
    private double _size;
    private bool _toDelete;
    private bool _isScanning;
    private SolidColorBrush _statusForeground;
    private double _statusOpacity;
    private string _status;
    private CancellationTokenSource _statusResetTokenSource;

    private NameFormatter _formatter;

    #endregion

    public string Name { get => _name; set => Set(ref _name, value); }
    /// <summary>
    /// Get-only, so it can be assigned only during construction, and it raises no change notice.
    /// </summary>
    public string Description { get; }
    public double Size { get => _size; set => Set(ref _size, value); }
    public bool ToDelete { get => _toDelete; set => Set(ref _toDelete, value); }
    public SolidColorBrush StatusForeground { get => _statusForeground; set => Set(ref _statusForeground, value); }
    public double StatusOpacity { get => _statusOpacity; set => Set(ref _statusOpacity, value); }
    public string Status { get => _status; set => Set(ref _status, value); }
}
