internal sealed class KeyBindingItem : ObservableModel
{
    private StoreSettingsViewModel _owner;
    public bool isSelected;
    private string _name;
    private string _keys;
    private string _originalKeys;
    private RelayCommand _editCmd;
    private RelayCommand _deleteCmd;

    public string Name { get => _name; set => _name = value; }

    public string Keys { get => _keys; set => _keys = value; }

    public RelayCommand EditCmd => _editCmd;

    public RelayCommand DeleteCmd => _deleteCmd;
}
