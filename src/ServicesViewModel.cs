using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Threading.Tasks;
using Microsoft.Win32;

internal sealed class ServicesViewModel : ObservableModel
{
    /// <summary>
    /// The groups, in the order of GroupIndexOf: services before drivers, those of Windows (their
    /// file under the Windows folder) before the others.
    /// </summary>
    internal static readonly string[] GroupNames = { "Windows services", "Other services", "Windows drivers", "Other drivers" };

    internal static readonly string WindowsFolder = Environment.GetEnvironmentVariable("SystemRoot") ?? @"C:\Windows";

    private const ServiceType DriverTypes = ServiceType.KernelDriver | ServiceType.FileSystemDriver | ServiceType.Adapter | ServiceType.RecognizerDriver;

    private string headerText;

    private string descText;

    private List<ServiceGroup> servicesViewGroupModels;

    public ServicesViewModel()
    {
        HeaderText = "Services";
        DescText = "This machine's services and drivers in their groups. The switch turns a service's start on or off.";
        ServicesViewGroupModels = new List<ServiceGroup>();
    }

    public List<ServiceGroup> ServicesViewGroupModels
    {
        get => servicesViewGroupModels;
        set => SetField(ref servicesViewGroupModels, value);
    }

    public string HeaderText
    {
        get => headerText;
        set => SetField(ref headerText, value);
    }

    public string DescText
    {
        get => descText;
        set => SetField(ref descText, value);
    }

    internal static int GroupIndexOf(ServiceType type, string executablePath)
        => ((type & DriverTypes) != 0 ? 2 : 0) + (AppListViewModel.IsInFolder(executablePath, WindowsFolder) ? 0 : 1);

    /// <summary>
    /// The file that a service's ImagePath runs: without quotes and arguments, with \SystemRoot\,
    /// \??\ and a path relative to the Windows folder (as drivers write it) made whole.
    /// </summary>
    internal static string ExecutableOf(string imagePath)
    {
        string file = AutorunsLoader.SplitCommand(imagePath).File;
        if (file.StartsWith(@"\SystemRoot\", StringComparison.OrdinalIgnoreCase))
        {
            return WindowsFolder + file.Substring(11);
        }
        if (file.StartsWith(@"\??\"))
        {
            return file.Substring(4);
        }
        return file.Length == 0 || file.Contains(':') || file.StartsWith(@"\") ? file : WindowsFolder + @"\" + file;
    }

    /// <summary>
    /// Whether a service passes the filters: the search text in its name or display name, and the
    /// start mode, state and type chosen (null: any). The start mode Boot stands for Boot and
    /// System; a type is a mask of which the service has one flag at least.
    /// </summary>
    internal static bool Matches(string serviceName, string displayName, ServiceStartMode startMode, ServiceControllerStatus status, ServiceType type,
        string search, ServiceStartMode? startFilter, ServiceControllerStatus? stateFilter, ServiceType? typeFilter)
    {
        return (string.IsNullOrWhiteSpace(search)
                || serviceName.Contains(search.Trim(), StringComparison.OrdinalIgnoreCase)
                || (displayName ?? "").Contains(search.Trim(), StringComparison.OrdinalIgnoreCase))
            && (startFilter == null || startFilter == (startMode == ServiceStartMode.System ? ServiceStartMode.Boot : startMode))
            && (stateFilter == null || stateFilter == status)
            && (typeFilter == null || (type & typeFilter.Value) != 0);
    }

    /// <summary>
    /// Reads this machine's services and drivers into their groups; the rows are also the display
    /// settings' list. A failure is told in DescText.
    /// </summary>
    public async Task<List<ServiceRowViewModel>> LoadAsync(ServiceDisplaySettings settings)
    {
        List<ServiceRowViewModel> rows;
        try
        {
            rows = await Task.Run(() => ReadServices(settings));
        }
        catch (Exception e) when (e is Win32Exception or InvalidOperationException or ManagementException or System.Runtime.InteropServices.COMException or UnauthorizedAccessException or PlatformNotSupportedException)
        {
            DescText = e.Message;
            return new List<ServiceRowViewModel>();
        }
        List<ServiceGroup> groups = GroupNames.Select((name, index) => new ServiceGroup(name, index % 2 == 0 ? "Their files are under the Windows folder." : "Their files are elsewhere.")).ToList();
        foreach (ServiceRowViewModel row in rows)
        {
            ServiceGroup group = groups[GroupIndexOf(row.Controller.ServiceType, row.ExecutablePath)];
            group.Services.Add(row.ServiceName);
            group.ServiceViews.Add(row);
            row.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ServiceRowViewModel.ToDelete))
                {
                    group.ServiceViews.Remove(row);
                    settings.SingleServiceInfoViews.Remove(row);
                }
            };
        }
        settings.SingleServiceInfoViews = new ObservableCollection<ServiceRowViewModel>(rows);
        ServicesViewGroupModels = groups;
        return rows;
    }

    /// <summary>
    /// The rows of every service and driver (ServiceController), with the process id and description
    /// that WMI reports and the ImagePath of the service's registry key.
    /// </summary>
    internal static List<ServiceRowViewModel> ReadServices(ServiceDisplaySettings settings)
    {
        Dictionary<string, (uint ProcessId, string Description)> reported = new Dictionary<string, (uint, string)>(StringComparer.OrdinalIgnoreCase);
        foreach (string query in new[] { "SELECT Name, Description, ProcessId FROM Win32_Service", "SELECT Name, Description FROM Win32_SystemDriver" })
        {
            using ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            foreach (ManagementBaseObject item in searcher.Get())
            {
                reported[(string)item["Name"]] = (query.Contains("ProcessId") ? (uint)item["ProcessId"] : 0, item["Description"] as string);
            }
        }
        List<ServiceRowViewModel> rows = new List<ServiceRowViewModel>();
        foreach (ServiceController controller in ServiceController.GetServices().Concat(ServiceController.GetDevices()))
        {
            using RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + controller.ServiceName);
            reported.TryGetValue(controller.ServiceName, out (uint ProcessId, string Description) info);
            ServiceStatusSource source = new ServiceStatusSource
            {
                ServiceName = controller.ServiceName,
                ExecutablePath = ExecutableOf(key?.GetValue("ImagePath") as string ?? ""),
                ProcessId = (int)info.ProcessId,
            };
            source.ReadProcess();
            try
            {
                rows.Add(new ServiceRowViewModel(source, controller, settings, info.Description));
            }
            catch (InvalidOperationException)
            {
                // A service whose configuration this user may not read (its start mode) keeps only itself out.
            }
        }
        return rows;
    }
}
