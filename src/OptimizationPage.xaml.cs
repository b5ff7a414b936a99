/*
 * Holds the state a profile wizard view binds to: pages that can be toggled, the profile name,
 * visibility for the buttons, the main area and the animation, and a status line made of text,
 * brush and opacity. The apply and move-to-optimization-page commands are get-only, so they are
 * fixed once the object is built. Every settable property stores its value in a private field
 * and raises a change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;

#pragma warning disable 1591

internal sealed class ProfileWizardViewModel : NotifyingModel
{
    private static readonly string ProfileFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Program", "optimization-profile.json");
    private readonly ItemViewModel _item;
    private readonly List<TweakItemViewModel> _tweaks = SettingsViewModel.LoadRows();

    /// <summary>
    /// Settable, so the whole collection can be replaced as well as edited in place.
    /// </summary>
    public ObservableCollection<ToggleItem> Pages { get; set; }
    private string _profileNameText;
    private Visibility _buttonsVisibility;
    public string ProfileName
    {
        get { return _profileNameText; }
        set => Set(ref _profileNameText, value);
    }
    public Visibility ButtonsVisibility
    {
        get { return _buttonsVisibility; }
        set => Set(ref _buttonsVisibility, value);
    }
    /// <summary>
    /// The wizard for a saved profile (or a new one where there is none): its pages are the tweak
    /// categories; it applies the tweaks of the pages that are on, keeps the profile's name and
    /// chosen pages, and moves on to the optimization page.
    /// </summary>
    public ProfileWizardViewModel(ItemViewModel item)
    {
        _item = item;
        _profileNameText = item?.Name;
        Pages = new ObservableCollection<ToggleItem>(_tweaks.Select(t => t.GroupKey).Distinct().Select(key => new ToggleItem { Name = key, ToApply = true }));
        _mainVisibility = Visibility.Visible;
        _animationVisibility = Visibility.Collapsed;
        ApplyCommand = new DelegateCommand(_ => Apply());
        MoveToOptimizationPage = new DelegateCommand(_ =>
        {
            ComparisonWizard.Update(x => x.Started = true);
            PageNavigator.Instance.Navigate(typeof(App.Views.OptimizationPage));
        });
    }

    public DelegateCommand ApplyCommand { get; }
    public DelegateCommand MoveToOptimizationPage { get; }
    private string _statusText;
    private SolidColorBrush _statusColor;
    private double _statusOpacity;
    /// <summary>
    /// Separate from the status opacity, so the two can be set independently.
    /// </summary>
    private double _animationOpacity;
    private Visibility _animationVisibility;
    private Visibility _mainVisibility;

    public string StatusText
    {
        get => _statusText;
        set => Set(ref _statusText, value);
    }

    public SolidColorBrush StatusColor
    {
        get => _statusColor;
        set => Set(ref _statusColor, value);
    }

    public double StatusOpacity
    {
        get => _statusOpacity;
        set => Set(ref _statusOpacity, value);
    }
    public double AnimationOpacity
    {
        get => _animationOpacity;
        set => Set(ref _animationOpacity, value);
    }
    public Visibility AnimationVisibility
    {
        get => _animationVisibility;
        set => Set(ref _animationVisibility, value);
    }
    public Visibility MainVisibility
    {
        get => _mainVisibility;
        set => Set(ref _mainVisibility, value);
    }

    /// <summary>
    /// The pages that the last applied profile turned on (none before the first), which the
    /// optimization page opens on.
    /// </summary>
    internal static string[] ChosenPages() => File.Exists(ProfileFile)
        ? Newtonsoft.Json.JsonConvert.DeserializeAnonymousType(File.ReadAllText(ProfileFile), new { pages = new string[0] }).pages
        : new string[0];

    private async void Apply()
    {
        string[] pages = Pages.Where(x => x.ToApply).Select(x => x.Name).ToArray();
        StatusText = await SettingsViewModel.SwitchAsync(_tweaks.Where(t => pages.Contains(t.GroupKey)), true);
        Directory.CreateDirectory(Path.GetDirectoryName(ProfileFile));
        File.WriteAllText(ProfileFile, Newtonsoft.Json.JsonConvert.SerializeObject(new { name = ProfileName, pages }));
        StatusColor = Brushes.SeaGreen;
        StatusOpacity = 1;
    }
}
