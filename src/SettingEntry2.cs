/*
 * Holds one setting: its id, name, plain and localized text and description, current value, state
 * and flags. Only the localized texts, the value and the state are exposed.
 */
using App.Views;



public sealed class SettingEntry2
{
    private uint settingId;

    private string settingName;

    private string settingTextLoc;

    private string settingText;

    private object currentValue;

    private string settingTextDesc;

    private string settingTextDescLoc;

    private SettingState state;

    private bool isEnabled;

    private bool isVisible;

    private bool isChanged;

    public string SettingTextLoc => settingTextLoc;

    public string SettingTextDescLoc => settingTextDescLoc;

    public object Value
    {
        get
        {
            return currentValue;
        }

        set
        {
            // Compares with object.Equals, so assigning a different boxed object equal to the
            // current one, such as another boxed 5, leaves the field unchanged.
            if (!Equals(value, currentValue))
            {
                currentValue = value;
            }
        }
    }

    public SettingState State
    {
        get
        {
            return state;
        }

        set
        {
            if (state != value)
            {
                state = value;
            }
        }
    }
}
