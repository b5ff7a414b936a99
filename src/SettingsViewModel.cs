using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Material.Icons;

internal sealed partial class SettingsViewModel : ObservableModel {
    private TweakItemViewModel foregroundSelectorItem;

    private TweakItemViewModel backgroundSelectorItem;

    private string selectedCategoryKey;

    private string searchText;

    /// <summary>
    /// The program's tweaks by category, the user's own tweaks with their editor, and the first
    /// category chosen.
    /// </summary>
    public SettingsViewModel()
    {
        SettingsVMs = new ObservableCollection<TweakItemViewModel>(TweakDefinition.LoadShipped().Select(t => new TweakItemViewModel(t)));
        SettingItemsCollectionView = CollectionViewSource.GetDefaultView(SettingsVMs);
        SettingItemsCollectionView.Filter = row => ((TweakItemViewModel)row).Matches(SelectedCategoryKey, SearchText);
        Categories = new ObservableCollection<SettingsCategory>(SettingsVMs.GroupBy(s => s.GroupKey)
            .Select(g => new SettingsCategory(g.Key, g.Key, g.First().Icon, OnCategorySelected)));
        DeviceViewModels = new ObservableCollection<HandlerBase>();
        ChoosenDevThreads = new ObservableCollection<DeviceThread>();
        JsonTweaks = new ObservableCollection<TweakViewModel2>(TweakDefinition.LoadCustom(TweakDefinition.CustomFolder).Select(d => new TweakViewModel2(d, OnCustomTweakSaved)));
        JsonTweaks.Add(NewCustomTweak());
        if (Categories.Count > 0)
        {
            Categories[0].IsSelected = true;
        }
    }

    public ObservableCollection<TweakItemViewModel> SettingsVMs { get; }

    public ICollectionView SettingItemsCollectionView { get; }

    public ObservableCollection<SettingsCategory> Categories { get; }

    public string SelectedCategoryKey
    {
        get => selectedCategoryKey;
        set
        {
            if (SetProperty(ref selectedCategoryKey, value))
            {
                SettingItemsCollectionView.Refresh();
            }
        }
    }

    /// <summary>
    /// The text of the search box; the list shows the rows of the category that hold it.
    /// </summary>
    public string SearchText
    {
        get => searchText;
        set
        {
            if (SetProperty(ref searchText, value))
            {
                SettingItemsCollectionView.Refresh();
            }
        }
    }

    /// <summary>
    /// The program's tweaks and the user's own, a row each, for the optimization page and the
    /// profile wizard.
    /// </summary>
    internal static List<TweakItemViewModel> LoadRows() =>
        TweakDefinition.LoadShipped().Concat(TweakDefinition.LoadCustom(TweakDefinition.CustomFolder)).Select(t => new TweakItemViewModel(t)).ToList();

    /// <summary>
    /// Switches the tweaks on (or back off; scripts run only on, and first) one after the other and
    /// says what came of each. Once a tweak is on (or a script has run), the first-run wizard's
    /// optimization counts as applied.
    /// </summary>
    internal static async Task<string> SwitchAsync(IEnumerable<TweakItemViewModel> rows, bool on)
    {
        List<string> outcomes = new List<string>();
        bool applied = false;
        foreach (TweakItemViewModel row in rows.Where(r => on || r.HasToggle).OrderBy(r => r.HasToggle).ToList())
        {
            string outcome = await row.SwitchAsync(on);
            outcomes.Add(row.Name + ": " + outcome);
            applied |= on && (outcome == lang.Enabled || outcome == "Done");
        }
        if (applied)
        {
            ComparisonWizard.Update(x => x.Applied = true);
        }
        return outcomes.Count == 0 ? "No tweak is chosen" : string.Join(Environment.NewLine, outcomes);
    }

    private void OnCategorySelected(string key)
    {
        foreach (SettingsCategory category in Categories.Where(c => c.Key != key))
        {
            category.IsSelected = false;
        }
        SelectedCategoryKey = key;
    }

    /// <summary>
    /// A blank tweak of the user's own, the last of the list, to be filled in the editor.
    /// </summary>
    private TweakViewModel2 NewCustomTweak() =>
        new TweakViewModel2(new TweakDefinition { Id = Guid.NewGuid(), IsEditable = true, Name = "New tweak", Type = "Double", Tweaks = new() }, OnCustomTweakSaved)
        { AddVisibility = System.Windows.Visibility.Visible };

    private void OnCustomTweakSaved(TweakViewModel2 tweak)
    {
        if (tweak.AddVisibility == System.Windows.Visibility.Visible)
        {
            tweak.AddVisibility = System.Windows.Visibility.Collapsed;
            JsonTweaks.Add(NewCustomTweak());
        }
    }

    public sealed class SettingsCategory : ObservableModel
    {
        private readonly Action<string> NotifySelectedCategoryKeyChanged;
        private bool _isSelected;
        private bool _isUpdatingSelection;

        public SettingsCategory(string key, string displayName, MaterialIconKind icon, Action<string> notifySelectedCategoryKeyChanged)
        {
            Key = key;
            DisplayName = displayName;
            Icon = icon;
            NotifySelectedCategoryKeyChanged = notifySelectedCategoryKeyChanged;
        }

        public string Key { get; }

        public string DisplayName { get; }

        public MaterialIconKind Icon { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isUpdatingSelection)
                    return;

                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged();

                if (!value)
                    return;

                try
                {
                    _isUpdatingSelection = true;
                    NotifySelectedCategoryKeyChanged?.Invoke(Key);
                }
                finally
                {
                    _isUpdatingSelection = false;
                }
            }
        }
    }
}
