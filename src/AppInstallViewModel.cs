/*
 * Lists packages from the catalog service and installs the ones the user checks, one after
 * another, reporting progress and outcome through bindable properties. Picking Popular or Default
 * and searching all go through ShowAsync, which fetches the catalog and filters it. The rows it
 * makes feed appXsInstallVMs as they are checked, and that collection drives the install button's
 * label. Checking the install button starts InstallAsync, and unchecking it cancels through a
 * static CancellationTokenSource shared by all instances. UpdateButtons turns isInstalling,
 * isSearching and the two pick flags into the enabled state of search and the pick buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using IxvoZa.Modules.AppFeatures.Modules.StoreX.Domain.Models;
using System.IO;
using System.Management.Automation;
using System.Text.Json;
using System.Threading;
using System.Windows;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Binding = System.Windows.Data.Binding;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Panel = System.Windows.Controls.Panel;
using TextBox = System.Windows.Controls.TextBox;
using File = System.IO.File;
using ComboBox = System.Windows.Controls.ComboBox;
using ScrollViewer = System.Windows.Controls.ScrollViewer;
using RelativeSource = System.Windows.Data.RelativeSource;
using TreeView = System.Windows.Controls.TreeView;
using TreeViewItem = System.Windows.Controls.TreeViewItem;
using System.Windows.Forms;

/// <summary>
/// Installs apps of the server's catalog: the popular or the default picks (the catalog's
/// packages of that category), or a search of the catalog; the checked apps are installed in turn.
/// </summary>
internal sealed class AppInstallViewModel : NotifyingModel
{
    /// <summary>
    /// Both services are created with the model and kept for its lifetime; the catalog serves every
    /// listing and the installer every install.
    /// </summary>
    private readonly IPackageCatalog catalog = new StorePackageService();
    private readonly IPackageInstaller installer = new PackageInstaller();
    private App.Views.AppInstallControl installControl;

    private bool appXListIsEnabled;
    private ObservableCollection<AppXViewModel> appXVMs;
    /// <summary>
    /// The checked rows, in the order they were checked. The collection outlives list refreshes, so
    /// a checked app keeps its row and its check when it appears in a later listing. Its count
    /// labels the install button.
    /// </summary>
    private ObservableCollection<AppXViewModel> appXsInstallVMs;
    /// <summary>
    /// Cleared by UpdateButtons during an install, which makes SearchAsync do nothing and makes
    /// GoBack only clear the text.
    /// </summary>
    public bool searchEnabled;
    /// <summary>
    /// True while the list shows search results rather than a pick. In that state both pick buttons
    /// are enabled, and GoBack returns to the pick.
    /// </summary>
    private bool isSearching;
    private string searchText;
    private bool isInstalling;
    private DelegateCommand searchCommand;
    private DelegateCommand goBackCommand;
    private string installButtonContent;
    private bool installButtonIsChecked;
    /// <summary>
    /// Static, so it is shared by every instance of this model. It is set only for the span of an
    /// install and put back to null afterwards, so unchecking the button outside an install cancels
    /// nothing.
    /// </summary>
    private static CancellationTokenSource cancellationSource;
    private static CancellationToken cancellationToken;
    private bool popularButtonIsEnabled;
    private bool defaultButtonIsEnabled;
    /// <summary>
    /// Records which pick was last shown. UpdateButtons disables that pick's button unless a search
    /// is on screen, and GoBack returns to it.
    /// </summary>
    private bool isPopularSelected;
    private DelegateCommand popularCommand;
    private bool isDefaultSelected;
    private DelegateCommand defaultCommand;
    private double progressOpacity;
    private Visibility progressVisibility;
    private double progressValue;
    private string progressText;
    private string installStatusText;
    private System.Windows.Media.SolidColorBrush installStatusColor;
    private double installStatusOpacity;
    private string statusText;
    private System.Windows.Media.SolidColorBrush statusColor;
    private double statusOpacity;

    public AppInstallViewModel()
    {
        appXVMs = new ObservableCollection<AppXViewModel>();
        appXsInstallVMs = new ObservableCollection<AppXViewModel>();
        // Every add or remove of a checked row refreshes the install button's label; for example,
        // two checked rows give "Install (2)".
        appXsInstallVMs.CollectionChanged += (_, _) => UpdateInstallButton();
        searchEnabled = true;
        // The commands start the async work and return without awaiting it.
        searchCommand = new DelegateCommand(_ => _ = SearchAsync());
        goBackCommand = new DelegateCommand(_ => GoBack());
        popularCommand = new DelegateCommand(_ => _ = ShowPickAsync(false));
        defaultCommand = new DelegateCommand(_ => _ = ShowPickAsync(true));
        installButtonContent = "Install";
        progressVisibility = Visibility.Collapsed;
        // Both status lines start gray at full opacity; nothing in this class changes the
        // opacities later.
        statusColor = installStatusColor = System.Windows.Media.Brushes.Gray;
        statusOpacity = installStatusOpacity = 1;
    }

    public bool AppXListIsEnabled
    {
        get => appXListIsEnabled;
        set => Set(ref appXListIsEnabled, value);
    }

    public ObservableCollection<AppXViewModel> AppXVMs
    {
        get => appXVMs;
        set => Set(ref appXVMs, value);
    }

    public ObservableCollection<AppXViewModel> AppXsInstallVMs
    {
        get => appXsInstallVMs;
        set => Set(ref appXsInstallVMs, value);
    }

    public string SearchText
    {
        get => searchText;
        set => Set(ref searchText, value);
    }

    public DelegateCommand SearchCommand => searchCommand;

    public DelegateCommand GoBackCommand => goBackCommand;

    public string InstallButtonContent
    {
        get => installButtonContent;
        set => Set(ref installButtonContent, value);
    }

    /// <summary>
    /// Checking the install button installs the chosen apps; unchecking it while they install
    /// cancels the install.
    /// </summary>
    public bool InstallButtonIsChecked
    {
        get => installButtonIsChecked;
        set
        {
            // Set reports whether the value changed. An unchanged value returns early, so setting
            // true again does not start a second install.
            if (!Set(ref installButtonIsChecked, value))
                return;
            // The install task is not awaited; InstallAsync sets this property back to false
            // itself when it ends.
            if (value)
                _ = InstallAsync();
            else
                cancellationSource?.Cancel();
        }
    }

    public bool PopularButtonIsEnabled
    {
        get => popularButtonIsEnabled;
        set => Set(ref popularButtonIsEnabled, value);
    }

    public bool DefaultButtonIsEnabled
    {
        get => defaultButtonIsEnabled;
        set => Set(ref defaultButtonIsEnabled, value);
    }

    public DelegateCommand PopularCommand => popularCommand;

    public DelegateCommand DefaultCommand => defaultCommand;

    public double ProgressOpacity
    {
        get => progressOpacity;
        set => Set(ref progressOpacity, value);
    }

    public Visibility ProgressVisibility
    {
        get => progressVisibility;
        set => Set(ref progressVisibility, value);
    }

    public double ProgressValue
    {
        get => progressValue;
        set => Set(ref progressValue, value);
    }

    public string ProgressText
    {
        get => progressText;
        set => Set(ref progressText, value);
    }

    public string InstallStatusText
    {
        get => installStatusText;
        set => Set(ref installStatusText, value);
    }

    public System.Windows.Media.SolidColorBrush InstallStatusColor
    {
        get => installStatusColor;
        set => Set(ref installStatusColor, value);
    }

    public double InstallStatusOpacity
    {
        get => installStatusOpacity;
        set => Set(ref installStatusOpacity, value);
    }

    public string StatusText
    {
        get => statusText;
        set => Set(ref statusText, value);
    }

    public System.Windows.Media.SolidColorBrush StatusColor
    {
        get => statusColor;
        set => Set(ref statusColor, value);
    }

    public double StatusOpacity
    {
        get => statusOpacity;
        set => Set(ref statusOpacity, value);
    }

    /// <summary>
    /// Shows the catalog's popular or default apps (those whose category is "Popular" or
    /// "Default"); the button of the pick shown is disabled.
    /// </summary>
    private Task ShowPickAsync(bool defaults)
    {
        isDefaultSelected = defaults;
        isPopularSelected = !defaults;
        // Search mode is left first, so UpdateButtons disables only the pick now shown. For
        // example, choosing Default outside an install gives DefaultButtonIsEnabled false and
        // PopularButtonIsEnabled true.
        isSearching = false;
        SearchText = string.Empty;
        UpdateButtons();
        string category = defaults ? "Default" : "Popular";
        // No query is sent. The whole catalog result is filtered locally by category, compared
        // case-insensitively, and a package with no Applicability matches neither pick.
        return ShowAsync(null, p => string.Equals(p.Applicability?.Category, category, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Shows the catalog's apps whose name or description holds the search text.
    /// </summary>
    private Task SearchAsync()
    {
        // Blank or whitespace-only text does nothing, and so does an install in progress, which
        // clears searchEnabled.
        if (!searchEnabled || string.IsNullOrWhiteSpace(SearchText))
            return Task.CompletedTask;
        isSearching = true;
        UpdateButtons();
        // The trimmed text goes to the catalog as its query, and the local filter passes
        // everything, so whatever the catalog returns is shown.
        return ShowAsync(SearchText.Trim(), _ => true);
    }

    /// <summary>
    /// Leaves the search: clears its text and shows the pick again.
    /// </summary>
    private void GoBack()
    {
        // From search results, and only when no install is running, the last pick is shown again;
        // otherwise only the text is cleared and the list stays as it is.
        if (isSearching && searchEnabled)
            _ = ShowPickAsync(isDefaultSelected);
        else
            SearchText = string.Empty;
    }

    /// <summary>
    /// Fetches the catalog with the given query (null for a pick), replaces the list with the
    /// packages that pass the filter, and reports either a count or the catalog's message. The list
    /// is disabled during the fetch and is re-enabled only if no install is running. An exception
    /// from the fetch leaves the method before the list is touched or re-enabled.
    /// </summary>
    private async Task ShowAsync(string query, Func<AppXPackage, bool> filter)
    {
        AppXListIsEnabled = false;
        SetStatus("Reading the catalog...", false);
        AppPackageScanResult result = await catalog.GetPackageInfoAsync(query, null, CancellationToken.None);
        AppXVMs.Clear();
        foreach (AppXPackage package in result.Packages.Where(filter))
            AppXVMs.Add(appXsInstallVMs.FirstOrDefault(a => a.Package.ProductId == package.ProductId) ?? CreateRow(package));
        // The catalog's Message, when present, takes precedence and is shown as an error.
        // Otherwise three rows give "3 apps", and no rows give "No app found."
        SetStatus(result.Message ?? (AppXVMs.Count == 0 ? "No app found." : AppXVMs.Count + " apps"), result.Message != null);
        // isInstalling is read here, after the await, because an install may have started or ended
        // while the fetch was running.
        AppXListIsEnabled = !isInstalling;
    }

    /// <summary>
    /// A row of the list: checking it adds the app to the apps to install.
    /// </summary>
    private AppXViewModel CreateRow(AppXPackage package)
    {
        AppXViewModel row = new AppXViewModel(package);
        // The handler runs on any property change of the row, not only on IsChecked; the Contains
        // check keeps a row from being added twice.
        row.PropertyChanged += (_, _) =>
        {
            if (!row.IsChecked)
                appXsInstallVMs.Remove(row);
            else if (!appXsInstallVMs.Contains(row))
                appXsInstallVMs.Add(row);
        };
        return row;
    }

    /// <summary>
    /// Downloads and installs each chosen app through the package installer; an installed app
    /// leaves the chosen ones, the others say why in the install status.
    /// </summary>
    private async Task InstallAsync()
    {
        // The chosen rows are copied first because unchecking an installed row can remove it from
        // appXsInstallVMs while the loop is running.
        List<AppXViewModel> chosen = appXsInstallVMs.ToList();
        if (chosen.Count == 0)
        {
            SetInstallStatus("Check the apps to install first.", true);
            // Unchecks the button again so the user can retry once apps are checked.
            InstallButtonIsChecked = false;
            return;
        }
        // Each install gets a new source. Its token is also stored in a static field so that the
        // installer and the cancel path use the same token.
        cancellationSource = new CancellationTokenSource();
        cancellationToken = cancellationSource.Token;
        isInstalling = true;
        UpdateButtons();
        AppXListIsEnabled = false;
        InstallButtonContent = "Cancel";
        ProgressValue = 0;
        ProgressOpacity = 1;
        ProgressVisibility = Visibility.Visible;
        SetInstallStatus(string.Empty, false);
        List<string> failures = new List<string>();
        // Start is paired with Stop in the finally block, so Stop runs even when an install throws
        // or is cancelled.
        installer.Start();
        try
        {
            for (int i = 0; i < chosen.Count; i++)
            {
                // A copy of i for the progress callback, which can run after the loop has moved
                // on.
                int done = i;
                ProgressText = "Installing " + chosen[i].Package.Name + " (" + (i + 1) + " of " + chosen.Count + ")";
                // Overall progress in percent, with each app taking a 1/N slice and p read as
                // 0–100 for the current app. For example, with 4 apps and the second at 50, the
                // result is (1*100+50)/4 = 37.5.
                ErrorReport report = await installer.InstallAsync(chosen[i].Package, new Progress<double>(p => ProgressValue = (done * 100 + p) / chosen.Count), cancellationToken);
                // A null Message means success, and the row is unchecked so it leaves the chosen
                // set. A failure keeps the row checked and records its name with the message.
                if (report.Message == null)
                    chosen[i].IsChecked = false;
                else
                    failures.Add(chosen[i].Package.Name + ": " + report.Message);
            }
            // For example, 3 apps with no failure give "3 apps installed."; any failure shows only
            // the failures, one per line, as an error.
            SetInstallStatus(failures.Count == 0 ? chosen.Count + " apps installed." : string.Join(Environment.NewLine, failures), failures.Count > 0);
        }
        catch (OperationCanceledException)
        {
            // Cancellation stops the loop at the current app, and failures recorded before it are
            // still listed under the cancel notice. Other exceptions are not caught here; they
            // propagate after the finally block has reset the view.
            SetInstallStatus("The install was cancelled." + (failures.Count > 0 ? Environment.NewLine + string.Join(Environment.NewLine, failures) : ""), true);
        }
        finally
        {
            installer.Stop();
            // Cleared before InstallButtonIsChecked is set to false below, so that setter finds no
            // source to cancel.
            cancellationSource = null;
            isInstalling = false;
            UpdateButtons();
            AppXListIsEnabled = true;
            ProgressOpacity = 0;
            ProgressVisibility = Visibility.Collapsed;
            ProgressText = string.Empty;
            InstallButtonIsChecked = false;
            // Called explicitly because CollectionChanged updates were skipped while isInstalling
            // was true, so the label may still read "Cancel".
            UpdateInstallButton();
        }
    }

    /// <summary>
    /// During an install nothing here is enabled; otherwise a pick's button is disabled only while
    /// that pick is on screen.
    /// </summary>
    private void UpdateButtons()
    {
        searchEnabled = !isInstalling;
        PopularButtonIsEnabled = !isInstalling && (isSearching || !isPopularSelected);
        DefaultButtonIsEnabled = !isInstalling && (isSearching || !isDefaultSelected);
    }

    /// <summary>
    /// Does nothing during an install, so the "Cancel" label set by InstallAsync stays while
    /// installed rows are unchecked.
    /// </summary>
    private void UpdateInstallButton()
    {
        if (!isInstalling)
            InstallButtonContent = appXsInstallVMs.Count == 0 ? "Install" : "Install (" + appXsInstallVMs.Count + ")";
    }

    /// <summary>
    /// Errors show in IndianRed and other messages in gray; the install status below uses SeaGreen
    /// instead of gray.
    /// </summary>
    private void SetStatus(string text, bool error)
    {
        StatusText = text;
        StatusColor = error ? System.Windows.Media.Brushes.IndianRed : System.Windows.Media.Brushes.Gray;
    }

    private void SetInstallStatus(string text, bool error)
    {
        InstallStatusText = text;
        InstallStatusColor = error ? System.Windows.Media.Brushes.IndianRed : System.Windows.Media.Brushes.SeaGreen;
    }
}
