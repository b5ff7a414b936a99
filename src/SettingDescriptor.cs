/// <summary>
/// Describes one setting with display texts, key, value name, boxed value and TweakState; only the
/// texts, Value and State are exposed.
/// </summary>
public sealed partial class SettingDescriptor
{
    private uint textId;
    private string settingText;
    private string settingTextDesc;
    private string settingKey;
    private object value;
    private string valueName;
    private App.Views.TweakState state;
    private bool isLoaded;
    private bool isReadOnly;
    private bool isChanged;

    public string SettingTextLoc => settingText;
    public string SettingTextDescLoc => settingTextDesc;
    /// <summary>
    /// this.value is needed because the setter's implicit parameter is also named value.
    /// </summary>
    public object Value { get => value; set => this.value = value; }
    public App.Views.TweakState State { get => state; set => state = value; }
}
