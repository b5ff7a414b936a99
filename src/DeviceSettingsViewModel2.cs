using System;
using System.Collections.Immutable;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Threading;
using App.Views;

public sealed partial class DeviceSettingsViewModel2 : ObservableModel, IDisposable
{
    readonly IHardwareProvider hardwareProvider;
    readonly Func<string, string> textProvider;
    readonly CancellationTokenSource cancellation;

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
    public System.Collections.ObjectModel.ObservableCollection<DeviceInterruptEditor> Devices { get; }
    public System.Collections.ObjectModel.ObservableCollection<InstallResult> PreviewChanges {  get; }
    public RelayCommand LoadCommand {  get; }
    public RelayCommand RefreshCommand {  get; }
    public RelayCommand PreviewCommand {  get; }
    public RelayCommand ApplyCommand {  get; }
    public RelayCommand RevertCommand {  get; }
    public RelayCommand ToggleAdvancedViewCommand {  get; }
    public bool IsBusy {  get; private set; }
    public bool IsPreviewVisible {  get; private set; }
    public bool IsAdvancedViewExpanded { get; set; }
    public string StatusMessage {  get; private set; }
    public string PreviewSummary {  get; private set; }
    public string LastBackupPath {  get; private set; }
    public DeviceInterruptEditor SelectedDevice { get; set; }

    public bool HasPendingChanges { get; }
}
