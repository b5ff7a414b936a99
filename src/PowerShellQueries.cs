/// <summary>
/// Defines plain result shapes for PowerShell queries: a service's name, status and display name,
/// and an app's full and display names.
/// </summary>
public static class PowerShellQueries
{
    public sealed class ServiceStatus
    {
        public string Name { get; set; }

        public string Status { get; set; }

        public string DisplayName { get; set; }
    }

    public sealed class AppInfo
    {
        public string FullName { get; set; }

        public string DisplayName { get; set; }
    }
}
