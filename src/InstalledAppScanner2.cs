/// <summary>
/// A static holder for two data shapes: a row for an installed program and a row for an Appx
/// package.
/// </summary>
public static class InstalledAppScanner2
{
    /// <summary>
    /// Public name, publisher, version, location, status and display name sit beside private fields
    /// for uninstall commands, icon, install date, size, registry key name, and flags for system
    /// component, Windows Installer, no-remove, no-modify, no-repair and update.
    /// </summary>
    public sealed class InstalledProgramInfo
    {
        private string uninstallString;
        private string quietUninstallString;
        private string displayIcon;
        private string installDate;
        private string estimatedSize;
        private string registryKeyName;
        private bool isSystemComponent;
        private bool isWindowsInstaller;
        private bool noRemove;
        private bool noModify;
        private bool noRepair;
        private bool isUpdate;

        public string Name { get; set; }

        public string Publisher { get; set; }

        public string Version { get; set; }

        public string InstallLocation { get; set; }

        public string Status { get; set; }

        public string DisplayName { get; set; }
    }

    public sealed class AppxPackageInfo
    {
        public string FullName { get; set; }

        public string DisplayName { get; set; }
    }
}
