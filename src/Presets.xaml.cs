using Material.Icons;

public sealed class CheckableOption : ObservableModel
{
    private GameLaunchProfile _profile;
    private string _name;
    private string _param;
    public bool checkedFlag;
    private bool _isChecked;
    private MaterialIconKind _icon;

    public string _Name { get => _name; set => _name = value; }

    public string _Param { get => _param; set => _param = value; }

    public bool _IsChecked { get => _isChecked; set => _isChecked = value; }

    public MaterialIconKind Icon { get => _icon; set => _icon = value; }
}
