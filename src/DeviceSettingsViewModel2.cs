/*
 * Commands drive all of the work: each async command runs through RunAsync, which holds IsBusy for
 * its duration and turns any exception into StatusMessage. Load reads the provider state and then
 * refreshes; Refresh rebuilds the editor list and its change tracking; Preview plans the modified
 * editors; Apply backs up their current values and then writes the new ones; Revert writes the
 * last backup back. The editor list, the shared cancellation token and LastBackupPath link these
 * steps, so Revert becomes possible only after an Apply has stored a backup path.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using App.Views;
using Newtonsoft.Json;

/// <summary>
/// The device list: loads this machine's PCI devices through the device store, previews the
/// registry writes of the changed ones, applies them after keeping their current values in a backup
/// file, and reverts to the last backup.
/// </summary>
public sealed partial class DeviceSettingsViewModel2 : ObservableModel, IDisposable
{
    /// <summary>
    /// Source for state, device listing, planning and writing; every call here passes the shared
    /// cancellation token.
    /// </summary>
    readonly IPackageCatalog hardwareProvider;
    /// <summary>
    /// Maps a text key to display text, is handed to every editor, and also builds the final status
    /// line; the default constructor uses identity, so keys appear unchanged.
    /// </summary>
    readonly Func<string, string> textProvider;
    /// <summary>
    /// Cancelled in Dispose, so any provider call still in flight sees the cancellation.
    /// </summary>
    readonly CancellationTokenSource cancellation;

    /// <summary>
    /// The folder of the backups that apply writes before it changes a device.
    /// </summary>
    static readonly string BackupFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "device-backups");

    public DeviceSettingsViewModel2() : this(new StorePackageService(), text => text)
    {
    }

    public DeviceSettingsViewModel2(IPackageCatalog hardwareProvider, Func<string, string> textProvider)
    {
        this.hardwareProvider = hardwareProvider;
        this.textProvider = textProvider;
        cancellation = new CancellationTokenSource();
        // Captured from whichever thread constructs the model; Dispatcher.CurrentDispatcher
        // creates one for that thread if none exists yet.
        dispatcher = Dispatcher.CurrentDispatcher;
        devices = new System.Collections.ObjectModel.ObservableCollection<DeviceInterruptEditor>();
        previewChanges = new System.Collections.ObjectModel.ObservableCollection<InstallResult>();
        // Each async command can run only when not busy; preview and apply also need a modified
        // device, and revert needs a stored backup path.
        loadCommand = new RelayCommand(async _ => await RunAsync(LoadAsync), _ => !IsBusy);
        refreshCommand = new RelayCommand(async _ => await RunAsync(RefreshAsync), _ => !IsBusy);
        previewCommand = new RelayCommand(async _ => await RunAsync(PreviewAsync), _ => !IsBusy && HasPendingChanges);
        applyCommand = new RelayCommand(async _ => await RunAsync(ApplyAsync), _ => !IsBusy && HasPendingChanges);
        revertCommand = new RelayCommand(async _ => await RunAsync(RevertAsync), _ => !IsBusy && LastBackupPath != null);
        // Runs directly rather than through RunAsync, so the advanced view can be toggled even
        // while busy.
        toggleAdvancedViewCommand = new RelayCommand(_ => IsAdvancedViewExpanded = !IsAdvancedViewExpanded);
    }

    /// <summary>
    /// After this, reading cancellation.Token throws ObjectDisposedException, which RunAsync would
    /// show as the status message.
    /// </summary>
    public void Dispose()
    {
        cancellation.Cancel();
        cancellation.Dispose();
    }

    readonly Dispatcher dispatcher;
    bool isBusy;
    bool isPreviewVisible;
    bool isAdvancedViewExpanded;
    string statusMessage;
    string previewSummary;
    string lastBackupPath;
    DeviceInterruptEditor selectedDevice;
    readonly System.Collections.ObjectModel.ObservableCollection<DeviceInterruptEditor> devices;
    readonly System.Collections.ObjectModel.ObservableCollection<InstallResult> previewChanges;
    readonly RelayCommand loadCommand;
    readonly RelayCommand refreshCommand;
    readonly RelayCommand previewCommand;
    readonly RelayCommand applyCommand;
    readonly RelayCommand revertCommand;
    readonly RelayCommand toggleAdvancedViewCommand;
    public System.Collections.ObjectModel.ObservableCollection<DeviceInterruptEditor> Devices => devices;
    public System.Collections.ObjectModel.ObservableCollection<InstallResult> PreviewChanges => previewChanges;
    public RelayCommand LoadCommand => loadCommand;
    public RelayCommand RefreshCommand => refreshCommand;
    public RelayCommand PreviewCommand => previewCommand;
    public RelayCommand ApplyCommand => applyCommand;
    public RelayCommand RevertCommand => revertCommand;
    public RelayCommand ToggleAdvancedViewCommand => toggleAdvancedViewCommand;
    public bool IsBusy { get => isBusy; private set => SetProperty(ref isBusy, value); }
    public bool IsPreviewVisible { get => isPreviewVisible; private set => SetProperty(ref isPreviewVisible, value); }
    public bool IsAdvancedViewExpanded { get => isAdvancedViewExpanded; set => SetProperty(ref isAdvancedViewExpanded, value); }
    public string StatusMessage { get => statusMessage; private set => SetProperty(ref statusMessage, value); }
    public string PreviewSummary { get => previewSummary; private set => SetProperty(ref previewSummary, value); }
    public string LastBackupPath { get => lastBackupPath; private set => SetProperty(ref lastBackupPath, value); }
    public DeviceInterruptEditor SelectedDevice { get => selectedDevice; set => SetProperty(ref selectedDevice, value); }

    /// <summary>
    /// Recomputed by scanning every editor on each read; the PropertyChanged handlers attached in
    /// RefreshAsync raise notifications for it.
    /// </summary>
    public bool HasPendingChanges => devices.Any(device => device.IsModified);

    /// <summary>
    /// Exceptions do not propagate to the command: their message becomes StatusMessage, and the
    /// finally block always clears IsBusy.
    /// </summary>
    async Task RunAsync(Func<Task> work)
    {
        IsBusy = true;
        try
        {
            await work();
        }
        catch (Exception ex)
        {
            StatusMessage = ex.Message;
        }
        finally
        {
            IsBusy = false;
        }
    }

    async Task LoadAsync()
    {
        StatusMessage = (await hardwareProvider.GetStateAsync(cancellation.Token)).Message;
        await RefreshAsync();
    }

    async Task RefreshAsync()
    {
        // Kept as a path because Clear discards the old editor instances, so only the path can
        // find the same device again.
        string selected = SelectedDevice?.DeviceInstancePath;
        devices.Clear();
        // Editors are rebuilt from scratch in name order, which drops any unsaved edits.
        foreach (DeviceInfo device in (await hardwareProvider.ListPackagesAsync(cancellation.Token)).OrderBy(device => device.Name))
        {
            DeviceInterruptEditor editor = new DeviceInterruptEditor(device, textProvider);
            // Forwards each editor's IsModified change as HasPendingChanges, so preview and apply
            // follow user edits.
            editor.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(DeviceInterruptEditor.IsModified))
                    OnPropertyChanged(nameof(HasPendingChanges));
            };
            devices.Add(editor);
        }
        // Reselects the same device by instance path, else the first one; with an empty list,
        // SelectedDevice becomes null.
        SelectedDevice = devices.FirstOrDefault(device => device.DeviceInstancePath == selected) ?? devices.FirstOrDefault();
        // The preview rows describe the editors that were just discarded, so the preview is
        // hidden.
        IsPreviewVisible = false;
        OnPropertyChanged(nameof(HasPendingChanges));
    }

    async Task PreviewAsync()
    {
        // Snapshot taken once, so the plan and the preview rows cover the same devices.
        List<DeviceInterruptEditor> changed = devices.Where(device => device.IsModified).ToList();
        // Only the summary comes from the provider plan; the rows below are built locally from
        // each editor's own state.
        PreviewSummary = (await hardwareProvider.PlanAsync(changed.Select(device => device.ToPolicy()), cancellation.Token)).Message;
        previewChanges.Clear();
        foreach (DeviceInterruptEditor device in changed)
            previewChanges.Add(new InstallResult { Name = device.Name, Message = DeviceInterruptEditor.DescribeMode(device.DesiredMode) + ", " + device.AffinitySummary + ", priority " + device.PrioritySummary, RequiresReboot = device.RequiresReboot });
        IsPreviewVisible = true;
    }

    async Task ApplyAsync()
    {
        List<DeviceInterruptEditor> changed = devices.Where(device => device.IsModified).ToList();
        Directory.CreateDirectory(BackupFolder);
        // Local time to the second; two applies within the same second use one file name, and
        // WriteAllText overwrites it.
        string backup = Path.Combine(BackupFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".json");
        // Stores each device's current values, not its desired ones, so a revert restores them; an
        // Unknown current mode is saved as Auto.
        File.WriteAllText(backup, JsonConvert.SerializeObject(changed.Select(device => new DevicePolicy
        {
            Device = new DeviceInfo { DeviceInstancePath = device.DeviceInstancePath, Name = device.Name },
            DesiredMode = device.CurrentMode == InterruptMode.Unknown ? InterruptMode.Auto : device.CurrentMode,
            DesiredAffinityMask = device.CurrentAffinityMask,
            DesiredPriority = device.CurrentPriority,
        }).ToList(), Formatting.Indented));
        // Set before writing, so Revert is offered even if the write below fails.
        LastBackupPath = backup;
        await WriteAsync(changed.Select(device => device.ToPolicy()).ToList(), "Applied");
    }

    async Task RevertAsync()
    {
        // Rereads only the newest backup, so it affects just the devices changed by the most
        // recent apply.
        await WriteAsync(JsonConvert.DeserializeObject<List<DevicePolicy>>(File.ReadAllText(LastBackupPath)), "Reverted");
    }

    async Task WriteAsync(List<DevicePolicy> policies, string done)
    {
        // The list is refreshed after the write so that editors show the values on the device, and
        // the status is set last. Errors, one per line, replace the success text; with two devices
        // written and none failing, the status reads "Applied 2 device(s); restart Windows…" after
        // textProvider.
        ResultSet result = await hardwareProvider.ResolveAsync(policies, cancellation.Token);
        await RefreshAsync();
        StatusMessage = result.Errors.Count > 0
            ? string.Join(Environment.NewLine, result.Errors)
            : textProvider(done) + " " + result.Applied + " " + textProvider("device(s); restart Windows for the change to take effect.");
    }
}
