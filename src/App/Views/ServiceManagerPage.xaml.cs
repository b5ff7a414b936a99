/*
 * Holds the state for a page that lists services and drivers, with search text, a scope filter and
 * a dispatcher timer for periodic refreshes.
 */
namespace App.Views;

using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

public sealed partial class ServiceManagerPage
    : Page
{
    private string filterText;
    private ServiceFilter currentFilter;
    private readonly ServiceDisplaySettings displaySettings;
    private DispatcherTimer refreshTimer;
    private string selectedServiceName;
    private List<ServiceRowViewModel> providers;
    private bool isRefreshing;
    private bool isLoaded;
    /// <summary>
    /// Not readonly, so the semaphore instance can be replaced after construction.
    /// </summary>
    private SemaphoreSlim loadLock;
    private bool isFiltering;
    private ipc selectionState;
    private System.ComponentModel.PropertyChangedEventHandler settingsChangedHandler;

    /// <summary>
    /// Each scope is services or drivers, narrowed to all, Windows or other, plus All; AllServices
    /// is first and so the default.
    /// </summary>
    private enum ServiceFilter
    {
        AllServices,
        WindowsServices,
        OtherServices,
        AllDrivers,
        WindowsDrivers,
        OtherDrivers,
        All
    }

    private readonly ServicesViewModel viewModel;

    public ServiceManagerPage()
    {
        InitializeComponent();
        displaySettings = new ServiceDisplaySettings();
        loadLock = new SemaphoreSlim(1, 1);
        DataContext = viewModel = new ServicesViewModel();
        _ = LoadAsync();
    }

    private async Task LoadAsync()
    {
        await loadLock.WaitAsync();
        isRefreshing = true;
        try
        {
            providers = await viewModel.LoadAsync(displaySettings);
            isLoaded = true;
            ServiceDetailsPanel.DataContext = providers.FindAll(row => row.ServiceName == selectedServiceName);
            ApplyFilter();
        }
        finally
        {
            isRefreshing = false;
            loadLock.Release();
        }
    }

    private void Filter_Changed(object sender, RoutedEventArgs e)
    {
        if (isLoaded)
        {
            ApplyFilter();
        }
    }

    /// <summary>
    /// Shows the groups of the scope (services, or all with drivers), and in each the services that
    /// pass the search text and the three boxes.
    /// </summary>
    private void ApplyFilter()
    {
        isFiltering = true;
        filterText = SearchTextBox.Text;
        currentFilter = ShowAllCheckBox.IsChecked == true ? ServiceFilter.All : ServiceFilter.AllServices;
        ServiceStartMode? startMode = Choice<ServiceStartMode>(StartupTypeComboBox);
        ServiceControllerStatus? state = Choice<ServiceControllerStatus>(StateComboBox);
        ServiceType? type = Choice<ServiceType>(TypeComboBox);
        CollectionViewSource.GetDefaultView(viewModel.ServicesViewGroupModels).Filter = group
            => currentFilter == ServiceFilter.All || viewModel.ServicesViewGroupModels.IndexOf((ServiceGroup)group) < 2;
        foreach (ServiceGroup group in viewModel.ServicesViewGroupModels)
        {
            CollectionViewSource.GetDefaultView(group.ServiceViews).Filter = item => item is ServiceRowViewModel row
                && ServicesViewModel.Matches(row.ServiceName, row.DisplayName, row.Controller.StartType, row.Controller.Status, row.Controller.ServiceType, filterText, startMode, state, type);
        }
        isFiltering = false;
    }

    private static T? Choice<T>(ComboBox box) where T : struct, Enum
        => (box.SelectedItem as ComboBoxItem)?.Tag is string tag ? Enum.Parse<T>(tag) : null;

    private void ServiceListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (e.AddedItems.Count > 0 && e.AddedItems[0] is ServiceRowViewModel row)
        {
            selectedServiceName = row.ServiceName;
            ServiceDetailsPanel.DataContext = new[] { row };
        }
    }

    private async void StartButton_Click(object sender, RoutedEventArgs e) => await ControlAsync(Start);

    private async void StopButton_Click(object sender, RoutedEventArgs e) => await ControlAsync(Stop);

    private async void RestartButton_Click(object sender, RoutedEventArgs e) => await ControlAsync(controller =>
    {
        Stop(controller);
        Start(controller);
    });

    private static void Start(ServiceController controller)
    {
        controller.Start();
        controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
    }

    private static void Stop(ServiceController controller)
    {
        controller.Stop(true);
        controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
    }

    /// <summary>
    /// Runs the command on the selected service, then reads the services again; a failure is told
    /// in the view model's DescText.
    /// </summary>
    private async Task ControlAsync(Action<ServiceController> command)
    {
        ServiceRowViewModel row = providers?.Find(candidate => candidate.ServiceName == selectedServiceName);
        if (row == null || isRefreshing)
        {
            return;
        }
        try
        {
            await Task.Run(() => command(row.Controller));
        }
        catch (Exception error) when (error is InvalidOperationException or System.ServiceProcess.TimeoutException)
        {
            viewModel.DescText = error.Message;
        }
        await LoadAsync();
    }
}
