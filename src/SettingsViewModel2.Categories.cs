/*
 * Backs a settings page. It holds tweak items in an observable collection with a collection view
 * over them, and a list of categories, each with a key, display name and icon. SelectedCategoryKey
 * and each category's IsSelected change through SetProperty. selectedSetting and previousSetting
 * keep the current and the prior tweak.
 */
using System;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Media.Effects;

internal sealed partial class SettingsViewModel2
{
    private readonly System.Collections.ObjectModel.ObservableCollection<TweakItem> _settingsVMs;
    /// <summary>
    /// Typed as ICollectionView, so any filtering or sorting applies to the view and does not
    /// change _settingsVMs itself.
    /// </summary>
    private readonly System.ComponentModel.ICollectionView settingItemsView;
    private readonly System.Collections.ObjectModel.ObservableCollection<SettingsCategory> categories;
    private string selectedCategoryKey;
    private TweakItem selectedSetting;
    private TweakItem previousSetting;
    public System.Collections.ObjectModel.ObservableCollection<TweakItem> SettingsVMs => _settingsVMs;
    public System.ComponentModel.ICollectionView SettingItemsCollectionView => settingItemsView;
    public System.Collections.ObjectModel.ObservableCollection<SettingsCategory> Categories => categories;
    public string SelectedCategoryKey
    {
        get => selectedCategoryKey;
        set => SetProperty(ref selectedCategoryKey, value);
    }

    public sealed class SettingsCategory : NotifyingModel
    {
        /// <summary>
        /// Callback taking a string, held for each category. Because the field is readonly, it is
        /// fixed at construction.
        /// </summary>
        private readonly Action<string> onSelected;
        private bool isSelected;
        private bool isUpdating;
        private readonly string key;
        private readonly string displayName;
        private readonly Material.Icons.MaterialIconKind icon;

        public string Key => key;
        public string DisplayName => displayName;
        public Material.Icons.MaterialIconKind Icon => icon;

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
    }
}
