/*
 * Models an installed app tile. Its name raises a change notice, its description is its first
 * install path, and it flags premium editions by scanning its name and install paths. The icon
 * loads lazily: LoadIconAsync tries each install path on a worker thread and stops at the first
 * one that yields an icon. It then marks loading done, so later calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

/// <summary>
/// Represents an installed app tile.
/// </summary>
internal sealed class AppTile : ToolItemBase
{
    private string _name;

    public double Size { get; set; }

    /// <summary>
    /// Gets or sets the package name.
    /// </summary>
    public override string Name
    {
        get { return _name; }
        set { _name = value; OnPropertyChanged("Name"); }
    }

    /// <summary>
    /// Gets or sets the package name.
    /// </summary>
    public string PackageName { get; set; }

    /// <summary>
    /// Gets or sets the list of package installation paths.
    /// </summary>
    public List<string> InstallLocations { get; set; } = new List<string>();

    /// <summary>
    /// Gets or sets the package icon.
    /// </summary>
    public BitmapSource Icon { get => icon; set { icon = value; OnPropertyChanged("Icon"); } }

    private BitmapSource icon;

    /// <summary>
    /// Whether the icon has been loaded or not.
    /// </summary>
    private bool isIconLoaded = false;

    /// <summary>
    /// Gets the package description.
    /// </summary>
    public override string Description
    {
        // Needs at least one install path; with an empty list, reading element 0 throws.
        get { return InstallLocations[0]; }
    }

    /// <summary>
    /// Gets a value indicating whether this is a premium (Pro) edition.
    /// </summary>
    public override bool IsPro
    {
        get
        {
            // Case is ignored, so " Pro " inside the name or " Pro" at its end matches in any
            // casing. The path test matches Pro as a word of an install path, so "Program Files"
            // does not count.
            if (Name.IndexOf(" Pro ", StringComparison.OrdinalIgnoreCase) >= 0 ||
            Name.IndexOf(" PRO ", StringComparison.OrdinalIgnoreCase) >= 0 ||
            Name.EndsWith(" Pro", StringComparison.OrdinalIgnoreCase) ||
            Name.EndsWith(" PRO", StringComparison.OrdinalIgnoreCase) ||
            InstallLocations.Any(path => System.Text.RegularExpressions.Regex.IsMatch(path, @"\bPro\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase)))
            {
                return true;
            }

            // These words need a space on each side, so "Office Plus" becomes "OFFICE PLUS", lacks
            // " PLUS " and does not match. Paths are joined with ; before the upper-cased search.
            var patterns = new[] { " Premium ", " Deluxe ", " Plus ", " Advanced ", " Enterprise " };
            string upperName = Name.ToUpperInvariant();
            string upperPath = String.Join(";", InstallLocations).ToUpperInvariant();
            return patterns.Any(p => upperName.Contains(p.ToUpperInvariant()) || upperPath.Contains(p.ToUpperInvariant()));
        }
    }

    /// <summary>
    /// A removed app's tile applies while one of its install folders is still left.
    /// </summary>
    protected override bool IsApplicable() => InstallLocations.Any(System.IO.Directory.Exists);

    /// <summary>
    /// The leftover folders that cleaning removes.
    /// </summary>
    protected override object GetPayload() => InstallLocations.Where(System.IO.Directory.Exists).ToList();

    protected override Task RunAsync() => Task.Run(() =>
    {
        foreach (string path in (List<string>)GetPayload())
        {
            try
            {
                System.IO.Directory.Delete(path, true);
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
            }
        }
    });

    /// <summary>
    /// The folders under %LocalAppData%\Packages whose package is no longer installed for this user,
    /// one tile each with its size in MB.
    /// </summary>
    public static List<AppTile> FindLeftovers()
    {
        HashSet<string> installed = new HashSet<string>(PowerShellRunner.Instance.InvokeAppx("Get-AppxPackage | Select-Object -ExpandProperty PackageFamilyName").Select(family => family.ToString()), StringComparer.OrdinalIgnoreCase);
        if (installed.Count == 0)
        {
            throw new InvalidOperationException("The installed app packages could not be listed.");
        }
        string packages = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Packages");
        System.IO.EnumerationOptions options = new System.IO.EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true };
        return System.IO.Directory.EnumerateDirectories(packages)
            .Where(folder => !installed.Contains(System.IO.Path.GetFileName(folder)))
            .Select(folder => new AppTile
            {
                Name = System.IO.Path.GetFileName(folder).Split('_')[0],
                PackageName = System.IO.Path.GetFileName(folder),
                InstallLocations = { folder },
                Size = System.IO.Directory.EnumerateFiles(folder, "*", options).Sum(file => new System.IO.FileInfo(file).Length) / 1048576.0
            })
            .ToList();
    }

    /// <summary>
    /// Asynchronously loads the icon if it hasn't been loaded already.
    /// </summary>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task LoadIconAsync()
    {
        // The flag is set even when no path yields an icon, so a failed load is not retried.
        if (!isIconLoaded)
        {
            foreach (var path in InstallLocations)
            {
                // Icon is overwritten after each attempt, so it ends null if every path fails.
                Icon = await Task.Run(() => Utils.ExtractLargestIconFromDirectory(path));

                if (Icon != null)
                {
                    break;
                }
            }
            isIconLoaded = true;
        }
    }
}
