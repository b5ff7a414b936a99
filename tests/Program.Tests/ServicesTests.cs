using System;
using System.ServiceProcess;
using Xunit;

public class ServicesTests
{
    [Fact]
    public void Services_AreGroupedByKindAndFolderAndFiltered()
    {
        static string Group(ServiceType type, string imagePath)
            => ServicesViewModel.GroupNames[ServicesViewModel.GroupIndexOf(type, ServicesViewModel.ExecutableOf(imagePath))];

        Assert.Equal("Windows services", Group(ServiceType.Win32ShareProcess, @"C:\WINDOWS\system32\svchost.exe -k netsvcs -p"));
        Assert.Equal("Other services", Group(ServiceType.Win32OwnProcess, "\"C:\\Program Files\\Vendor\\agent.exe\" /service"));
        Assert.Equal("Other services", Group(ServiceType.Win32OwnProcess, @"C:\WindowsApps\agent.exe"));
        Assert.Equal("Windows drivers", Group(ServiceType.KernelDriver, @"\SystemRoot\System32\drivers\ACPI.sys"));
        Assert.Equal("Windows drivers", Group(ServiceType.FileSystemDriver, @"System32\drivers\Ntfs.sys"));
        Assert.Equal("Other drivers", Group(ServiceType.KernelDriver, @"\??\C:\Program Files\Vendor\filter.sys"));

        static bool Shown(string search, ServiceStartMode? start, ServiceControllerStatus? state, ServiceType? type)
            => ServicesViewModel.Matches("Dnscache", "DNS Client", ServiceStartMode.Automatic, ServiceControllerStatus.Running, ServiceType.Win32ShareProcess, search, start, state, type);

        Assert.True(Shown(" dns cl", null, null, null));
        Assert.True(Shown("DNSCACHE", null, null, null));
        Assert.False(Shown("spooler", null, null, null));
        Assert.True(Shown("", ServiceStartMode.Automatic, ServiceControllerStatus.Running, ServiceType.Win32OwnProcess | ServiceType.Win32ShareProcess));
        Assert.False(Shown(null, ServiceStartMode.Manual, null, null));
        Assert.False(Shown(null, null, ServiceControllerStatus.Stopped, null));
        Assert.False(Shown(null, null, null, ServiceType.Win32OwnProcess));
        Assert.True(ServicesViewModel.Matches("disk", "Disk Driver", ServiceStartMode.System, ServiceControllerStatus.Running, ServiceType.KernelDriver, null, ServiceStartMode.Boot, null, ServiceType.KernelDriver));
    }

    [Fact]
    public void StartupEntries_KeepTheirOnOffStateAndSplitTheirCommand()
    {
        DateTime turnedOff = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
        byte[] off = AutorunsLoader.ApprovedBytes(false, turnedOff);

        Assert.True(AutorunsLoader.IsApproved(null));
        Assert.True(AutorunsLoader.IsApproved(new byte[] { 6, 0, 0, 0 }));
        Assert.False(AutorunsLoader.IsApproved(off));
        Assert.Equal(12, off.Length);
        Assert.Equal(turnedOff.ToFileTimeUtc(), BitConverter.ToInt64(off, 4));
        Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, AutorunsLoader.ApprovedBytes(true, turnedOff));

        Assert.Equal((@"C:\Program Files\App\app.exe", "--tray"), AutorunsLoader.SplitCommand("\"C:\\Program Files\\App\\app.exe\" --tray"));
        Assert.Equal((@"C:\Program Files\App\app.exe", "-m"), AutorunsLoader.SplitCommand(@"C:\Program Files\App\app.exe -m"));
        Assert.Equal((@"C:\Program Files\App\app.exe", ""), AutorunsLoader.SplitCommand(@"C:\Program Files\App\app.exe"));
        Assert.Equal(("rundll32", "shell32.dll,Control_RunDLL"), AutorunsLoader.SplitCommand("rundll32 shell32.dll,Control_RunDLL"));
    }

    [Fact]
    public void InstalledApps_OwnTheProcessesAndServicesInTheirFolder()
    {
        string folder = "\"C:\\Program Files\\Vendor\\App\\\"";

        Assert.True(AppListViewModel.IsInFolder(@"C:\Program Files\Vendor\App\app.exe", folder));
        Assert.True(AppListViewModel.IsInFolder(@"c:\program files\vendor\app\bin\helper.exe", folder));
        Assert.False(AppListViewModel.IsInFolder(@"C:\Program Files\Vendor\App2\app.exe", folder));
        Assert.False(AppListViewModel.IsInFolder(@"C:\Windows\notepad.exe", ""));
        Assert.False(AppListViewModel.IsInFolder(null, folder));
    }
}
