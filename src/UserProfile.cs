/*
 * View-model state for the graphics driver profile editor. It exposes the profile list, the
 * current and base profile, the setting rows behind a collection view, and commands for refresh,
 * profile change, setting change, export, import, optimal values and reset. It also holds
 * status-bar text, colour and opacity, and the opacity and visibility values for the loading
 * animation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Media;
using Newtonsoft.Json;
using NvidiaX.NVIDIA.Native.NVAPI;

public sealed class UserProfile : NotifyingModel
{
    /// <summary>
    /// Plain public fields rather than properties, so no change notification is raised when they
    /// are set.
    /// </summary>
    public bool IsBusy;
    public bool IsUpdating;
    private string selectedFilePath;
    private readonly DriverSession session;
    private readonly MemoryCatalog reader;
    private CatalogItem currentProfile;
    private string statusText;

    public UserProfile() : this(new DriverSession(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "driver-settings.json")))
    {
    }

    public UserProfile(DriverSession session)
    {
        this.session = session;
        reader = new MemoryCatalog(session);
        Profiles = new ObservableCollection<CatalogItem>();
        SettingModels = new ObservableCollection<ChoiceSetting>();
        Applications = new Dictionary<string, string>();
        StatusOpacity = 1;
        MainOpacity = 1;
        RefreshCommand = new DelegateCommand(_ => Run(Refresh));
        OnProfileChangedCommand = new DelegateCommand(profile => Run(() =>
        {
            CurrentProfile = profile as CatalogItem ?? CurrentProfile;
            LoadSettings();
        }));
        OnSettingValueChangedCommand = new DelegateCommand(row => Run(() => ChangeSetting((ChoiceSetting)row)), row => row is ChoiceSetting);
        ExportClickCommand = new DelegateCommand(path => Run(() => Export(path as string ?? PickFile(true))));
        ImportClickCommand = new DelegateCommand(path => Run(() => Import(path as string ?? PickFile(false))));
        OptimalClickCommand = new DelegateCommand(async _ => await ApplyOptimalAsync());
        ResetProfileClickCommand = new DelegateCommand(_ => Run(Reset));
    }

    public double AnimationOpacity { get; set; }
    public System.Windows.Visibility AnimationVisibility => IsBusy ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
    public double MainOpacity { get; set; }
    public bool IsHardMode { get; }

    public System.Windows.Visibility IsHardModeVisibility => IsHardMode ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

    /// <summary>
    /// Private setter, so only this class records whether the predefined-profile scan has run.
    /// </summary>
    public bool IsScannedForPredefined { get; private set; }

    public CatalogItem BaseProfile { get; private set; }

    public CatalogItem CurrentProfile { get => currentProfile; private set => Set(ref currentProfile, value); }

    /// <summary>
    /// The current profile's applications, each with the profile it belongs to.
    /// </summary>
    public Dictionary<string, string> Applications { get; private set; }

    public int EditCount { get; set; }

    public ObservableCollection<CatalogItem> Profiles { get; private set; }

    public ObservableCollection<ChoiceSetting> SettingModels { get; private set; }

    /// <summary>
    /// A view over a collection, meant for sorting, filtering or grouping rows without changing the
    /// source collection.
    /// </summary>
    public ICollectionView SettingItemsCollectionView => System.Windows.Data.CollectionViewSource.GetDefaultView(SettingModels);

    public DelegateCommand RefreshCommand { get; }

    public DelegateCommand OnProfileChangedCommand { get; }

    public DelegateCommand OnSettingValueChangedCommand { get; }

    public bool IsProfileExport { get; set; }

    public DelegateCommand ExportClickCommand { get; }

    public bool IsProfileImport { get; set; }

    public DelegateCommand ImportClickCommand { get; }

    public DelegateCommand OptimalClickCommand { get; }

    public DelegateCommand ResetProfileClickCommand { get; }

    /// <summary>
    /// Private setter, so only this class chooses the reset kind used by the reset command.
    /// </summary>
    public ResetKind ResetType { get; private set; }

    public string StatusText { get => statusText; set => Set(ref statusText, value); }

    public SolidColorBrush StatusColor { get; set; }

    public double StatusOpacity { get; set; }

    private DrsProfile Current => session.Database.FindProfile(CurrentProfile.ProfileName);

    private void Run(Action work)
    {
        IsBusy = true;
        OnPropertyChanged(nameof(AnimationVisibility));
        try
        {
            work();
        }
        catch (Exception ex)
        {
            StatusText = ex.Message;
        }
        finally
        {
            IsBusy = false;
            OnPropertyChanged(nameof(AnimationVisibility));
        }
    }

    /// <summary>
    /// Reads the driver's profiles again; the base profile is the first.
    /// </summary>
    private void Refresh()
    {
        string current = CurrentProfile?.ProfileName;
        session.Reload();
        Profiles.Clear();
        foreach (DrsProfile profile in session.Database.Profiles)
            Profiles.Add(new CatalogItem(profile.Name, profile.IsPredefined, profile.Applications.Count, profile.Settings.Count));
        BaseProfile = Profiles.FirstOrDefault();
        CurrentProfile = Profiles.FirstOrDefault(p => p.ProfileName == current) ?? BaseProfile;
        IsScannedForPredefined = true;
        LoadSettings();
        StatusText = Profiles.Count + " profiles";
    }

    /// <summary>
    /// One row a setting the driver knows: the current profile's value, else the base profile's,
    /// else the driver's default.
    /// </summary>
    private void LoadSettings()
    {
        SettingModels.Clear();
        if (CurrentProfile == null)
            return;
        DrsProfile profile = Current;
        Applications = profile.Applications.ToDictionary(application => application, _ => profile.Name);
        foreach (uint id in reader.EnumerateSettingIds())
        {
            List<IKeyValueStore> values = reader.GetDwordValueEntries(id).Cast<IKeyValueStore>().ToList();
            DrsSetting own = profile.Settings.FirstOrDefault(s => s.Id == id);
            DrsSetting known = own ?? session.Database.Profiles.SelectMany(p => p.Settings).First(s => s.Id == id);
            IKeyValueStore Entry(uint value) => values.FirstOrDefault(v => (uint)v.Read() == value) ?? new ObservedValue<uint> { Value = value };
            DriverSetting meta = new DriverSetting { UserFriendlyName = reader.GetSettingName(id), HexSettingId = id.ToString("X8"), GroupName = own != null ? "Set in this profile" : "From the base profile" };
            SettingModels.Add(new ChoiceSetting(meta, values, Entry(own?.Value ?? reader.GetSettingDwordValue(id) ?? known.DefaultValue), Entry(known.DefaultValue)));
        }
    }

    private static uint ParseValue(string text) => Convert.ToUInt32(text.Trim(), text.Trim().StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? 16 : 10);

    /// <summary>
    /// Sets the row's chosen value (its typed number for a setting without values) in the current
    /// profile.
    /// </summary>
    private void ChangeSetting(ChoiceSetting row)
    {
        uint value = row.IsNumericInputSetting ? ParseValue(row.NumericInputText) : (uint)row.CurrentValue.Read();
        session.Database.SetValue(Current, row.SettingMeta.SettingId, value, row.Description);
        session.Database.Save();
        EditCount++;
        LoadSettings();
        StatusText = row.Description + " set to " + value + " in " + CurrentProfile.ProfileName;
    }

    /// <summary>
    /// Writes the current profile's settings to a file (a SettingsProfile).
    /// </summary>
    private void Export(string path)
    {
        if (path == null)
            return;
        DrsProfile profile = Current;
        File.WriteAllText(path, JsonConvert.SerializeObject(new SettingsCatalog.SettingsProfile
        {
            ProfileName = profile.Name,
            Settings = profile.Settings.Select(s => new SettingsCatalog.SettingDefinition { SettingId = s.Id, SettingName = s.Name, GroupName = profile.Name, ValueText = "0x" + s.Value.ToString("X8") }).ToList(),
        }, Formatting.Indented));
        selectedFilePath = path;
        IsProfileExport = true;
        StatusText = profile.Settings.Count + " settings of " + profile.Name + " exported to " + path;
    }

    /// <summary>
    /// Sets the file's settings in the profile it names, which is created when the driver lacks it.
    /// </summary>
    private void Import(string path)
    {
        if (path == null)
            return;
        SettingsCatalog.SettingsProfile imported = JsonConvert.DeserializeObject<SettingsCatalog.SettingsProfile>(File.ReadAllText(path));
        DrsProfile profile = session.Database.FindProfile(imported.ProfileName) ?? session.Database.CreateProfile(imported.ProfileName);
        foreach (SettingsCatalog.SettingDefinition setting in imported.Settings)
            session.Database.SetValue(profile, setting.SettingId, ParseValue(setting.ValueText), setting.SettingName);
        session.Database.Save();
        selectedFilePath = path;
        IsProfileImport = true;
        CurrentProfile = new CatalogItem(profile.Name, false, 0, 0);
        Refresh();
        StatusText = imported.Settings.Count + " settings imported into " + profile.Name;
    }

    private void Reset()
    {
        session.Database.RestoreDefaults(Current);
        session.Database.Save();
        LoadSettings();
        StatusText = CurrentProfile.ProfileName + " is back to the driver's defaults";
    }

    /// <summary>
    /// Sets in the current profile each setting that the server's driver-settings catalog gives an
    /// override default, its optimal value.
    /// </summary>
    private async Task ApplyOptimalAsync()
    {
        string endpoint = ConfigData.Load().ApiEndpoint;
        if (string.IsNullOrEmpty(endpoint))
        {
            StatusText = "No server address is set (api_endpoint in " + ConfigData.FilePath + "), so the optimal values can't be fetched.";
            return;
        }
        string json = null;
        try
        {
            using HttpClient client = new HttpClient();
            json = await client.GetStringAsync(endpoint.TrimEnd('/') + "/driver-settings");
        }
        catch (Exception ex)
        {
            StatusText = ex.Message;
            return;
        }
        Run(() =>
        {
            List<DriverSetting> optimal = JsonConvert.DeserializeObject<List<DriverSetting>>(json, SerializedNameContractResolver.Settings).Where(s => s.DefaultValue != null).ToList();
            optimal.ForEach(s => session.Database.SetValue(Current, s.SettingId, s.DefaultValue.Value, s.UserFriendlyName));
            session.Database.Save();
            LoadSettings();
            StatusText = optimal.Count + " optimal values set in " + CurrentProfile.ProfileName;
        });
    }

    private static string PickFile(bool save)
    {
        Microsoft.Win32.FileDialog dialog = save ? new Microsoft.Win32.SaveFileDialog() : new Microsoft.Win32.OpenFileDialog();
        dialog.Filter = "Driver profile (*.json)|*.json";
        return dialog.ShowDialog() == true ? dialog.FileName : null;
    }
}
