using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Material.Icons;

internal sealed partial class SettingsViewModel : ObservableModel {
    private SettingModel foregroundSelectorItem;

    private SettingModel backgroundSelectorItem;

    public ObservableCollection<SettingModel> SettingsVMs { get; }

    public ICollectionView SettingItemsCollectionView { get; }

    public ObservableCollection<SettingsCategory> Categories { get; }

    public string SelectedCategoryKey { get; set; }

    public sealed class SettingsCategory : ObservableModel
    {
        private readonly Action<string> NotifySelectedCategoryKeyChanged;
        private bool _isSelected;
        private bool _isUpdatingSelection;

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
