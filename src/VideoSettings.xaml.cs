/*
 * View model for previewing, applying and reverting device settings, with the device list, the
 * changes shown in preview and a command for each step plus refresh and the advanced-view toggle.
 * It keeps a package catalog, a path-expanding function, a cancellation source and a dispatcher,
 * and is disposable. Busy, preview, status and backup-path state can be changed only from inside.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Threading;
using App.Views;

public sealed partial class SettingsProvider : NotifyingModel, IDisposable
{
    private readonly IPackageCatalog _catalog;
    private readonly Func<string, string> _pathExpander;
    private readonly CancellationTokenSource _cancellation;
    private readonly Dispatcher _dispatcher;

    public ObservableCollection<DeviceViewModel> Devices { get; }
    public ObservableCollection<ItemDescriptor> PreviewChanges { get; }

    // Commands
    public DelegateCommand LoadCommand { get; }
    public DelegateCommand RefreshCommand { get; }
    public DelegateCommand PreviewCommand { get; }
    public DelegateCommand ApplyCommand { get; }
    public DelegateCommand RevertCommand { get; }
    public DelegateCommand ToggleAdvancedViewCommand { get; }

    public bool IsBusy { get; private set; }
    public bool IsPreviewVisible { get; private set; }
    public bool IsAdvancedViewExpanded { get; set; }
    public string StatusMessage { get; private set; }
    public string PreviewSummary { get; private set; }
    public string LastBackupPath { get; private set; }
    public DeviceViewModel SelectedDevice { get; set; }
    /// <summary>
    /// Get-only, so its value is fixed when the object is built.
    /// </summary>
    public bool HasPendingChanges { get; }

    public void Dispose()
    {
        this._cancellation?.Dispose();
    }
}
