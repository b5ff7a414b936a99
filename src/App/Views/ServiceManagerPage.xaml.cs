/*
 * Holds the state for a page that lists services and drivers, with search text, a scope filter and
 * a dispatcher timer for periodic refreshes.
 */
namespace App.Views;

using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;

public sealed partial class ServiceManagerPage
    : Page
{
    private string filterText;
    private ServiceFilter currentFilter;
    private readonly ServiceDisplaySettings displaySettings;
    private DispatcherTimer refreshTimer;
    private string selectedServiceName;
    private List<ContentProvider> providers;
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

    public ServiceManagerPage()
    {
        InitializeComponent();
        displaySettings = new ServiceDisplaySettings();
        DataContext = new ServicesViewModel();
    }
}
