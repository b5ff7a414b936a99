internal sealed class KeyBindingItem : ObservableModel
{
    private StoreSettingsViewModel _owner;
    public bool isSelected;
    private string _name;
    private string _keys;
    private string _originalKeys;
    private RelayCommand _editCmd;
    private RelayCommand _deleteCmd;

    /// <summary>
    /// EditCmd starts editing the keys (a second Edit keeps the new ones); DeleteCmd takes the
    /// keys off, or, while editing, puts back the keys the edit started from.
    /// </summary>
    public KeyBindingItem()
    {
        _editCmd = new RelayCommand(() =>
        {
            if (!isSelected)
            {
                _originalKeys = _keys;
            }
            isSelected = !isSelected;
        });
        _deleteCmd = new RelayCommand(() =>
        {
            Keys = isSelected ? _originalKeys : null;
            isSelected = false;
        });
    }

    public string Name { get => _name; set => SetProperty(ref _name, value); }

    public string Keys { get => _keys; set => SetProperty(ref _keys, value); }

    public RelayCommand EditCmd => _editCmd;

    public RelayCommand DeleteCmd => _deleteCmd;
}
