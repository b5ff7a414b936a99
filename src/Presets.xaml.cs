/*
 * Wraps one launch parameter of a game launch profile as a checkable item with a name, a parameter
 * text and an icon.
 */
using Material.Icons;

public sealed class CheckableOption : ObservableModel
{
    private GameLaunchProfile _profile;
    private string _name;
    private string _param;
    /// <summary>
    /// checkedFlag is a separate public field, and neither the constructor nor _IsChecked changes
    /// it.
    /// </summary>
    public bool checkedFlag;
    private bool _isChecked;
    private MaterialIconKind _icon;

    /// <summary>
    /// One launch option of the profile (a switch and its words), checked.
    /// </summary>
    public CheckableOption(GameLaunchProfile profile, string name, string param)
    {
        _profile = profile;
        _name = name;
        _param = param;
        _isChecked = true;
    }

    public string _Name { get => _name; set => _name = value; }

    public string _Param { get => _param; set => _param = value; }

    /// <summary>
    /// Only _IsChecked goes through SetProperty. _Name, _Param and Icon store their fields
    /// directly.
    /// </summary>
    public bool _IsChecked { get => _isChecked; set => SetProperty(ref _isChecked, value); }

    public MaterialIconKind Icon { get => _icon; set => _icon = value; }
}
