/*
 * Backs one tweak row in the interface. It holds settable text, a registry value, enabled and
 * toggle states and an optional action command, and it exposes get-only display members such as
 * style, visibility and status text. Both icons can also be set from names through two write-only
 * string properties.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Material.Icons;

public sealed class TweakItemViewModel : ObservableModel
{
    private readonly TweakDefinition definition;
    private bool? isEnabled;
    private bool actionInProgress;
    private string statusText;
    private bool? isToggleChecked;

    /// <summary>
    /// A row for the tweak: a toggle that switches it on and off, or, for a script, an action that
    /// runs it once. The row reads the tweak's state from the machine.
    /// </summary>
    internal TweakItemViewModel(TweakDefinition definition)
    {
        this.definition = definition;
        NameRaw = definition.Name;
        Name = definition.Name;
        Identifier = definition.Id.ToString();
        Description = definition.Description;
        Group = definition.Group ?? definition.Category;
        GroupKey = definition.Category ?? "Your own tweaks";
        RegistryValue = string.Join("; ", (definition.Tweaks ?? new()).Where(t => t.TweakType == "Registry").Select(t => t.Path + "\\" + t.Key));
        IconString = definition.IconPath;
        HasToggle = !definition.IsScript;
        if (!HasToggle)
        {
            ActionTextRaw = "Run";
            ActionIconString = "Play";
            ActionCommand = new RelayCommand(() => _ = RunAsync(() => definition.Apply(true)));
        }
        _ = RunAsync(null);
    }

    public string NameRaw { get; set; }

    public string Identifier { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string Group { get; set; }

    public string GroupKey { get; }

    public string RegistryValue { get; set; }

    internal bool? PolicyOverride { get; set; }

    /// <summary>
    /// The tweak's state on the machine (null where it is partly applied or unknown); setting it
    /// switches the tweak on or off.
    /// </summary>
    public bool? IsEnabled
    {
        get => isEnabled;
        set
        {
            if (SetProperty(ref isEnabled, value) && value.HasValue && HasToggle)
            {
                _ = RunAsync(() => definition.Apply(value.Value));
            }
        }
    }

    /// <summary>
    /// Whether the optimization page's Apply and Restore take the tweak.
    /// </summary>
    public bool? IsToggleChecked { get => isToggleChecked; set => SetProperty(ref isToggleChecked, value); }

    public Style CheckBoxStyle { get; }

    public string ToggleText { get; }

    public Visibility ProVisibility => IsPolicyEnabled ? Visibility.Collapsed : Visibility.Visible;

    public bool HasToggle { get; }

    public Visibility ToggleVisibility => HasToggle ? Visibility.Visible : Visibility.Collapsed;

    public string IconString
    {
        // Has no getter; it only forwards a parsed name into Icon.
        set
        {
            // Parsing is case-sensitive. A null or unmatched name returns false and leaves Icon
            // unchanged instead of throwing. A numeric string such as "5" succeeds and stores that
            // raw value even if no member is defined for it.
            if (Enum.TryParse(value, out MaterialIconKind kind))
                Icon = kind;
        }
    }

    public MaterialIconKind Icon { get; set; }

    public RelayCommand ActionCommand { get; set; }

    public string ActionTextRaw { get; set; }

    public string ActionText => ActionTextRaw;

    public MaterialIconKind ActionIcon { get; set; }

    public string ActionIconString
    {
        set
        {
            // Follows the same rule as IconString: a failed or null parse keeps the previous
            // ActionIcon.
            if (Enum.TryParse(value, out MaterialIconKind kind))
                ActionIcon = kind;
        }
    }

    public Visibility ActionVisibility => ActionCommand == null ? Visibility.Collapsed : Visibility.Visible;

    public bool ActionInProgress
    {
        get => actionInProgress;
        set
        {
            if (SetProperty(ref actionInProgress, value))
            {
                OnPropertyChanged(nameof(IsActionEnabled));
            }
        }
    }

    /// <summary>
    /// Enabled unless a policy overrides the row (then it shows the Pro badge).
    /// </summary>
    public bool IsPolicyEnabled => PolicyOverride ?? true;

    public bool IsActionEnabled => IsPolicyEnabled && !ActionInProgress;

    public string StatusText { get => statusText; set => SetProperty(ref statusText, value); }

    public SolidColorBrush StatusForeground { get; set; }

    public double StatusOpacity { get; set; }

    /// <summary>
    /// Whether the row belongs to the category (any, where none is chosen) and its name or
    /// description holds the search text.
    /// </summary>
    internal bool Matches(string categoryKey, string search) =>
        (string.IsNullOrEmpty(categoryKey) || GroupKey == categoryKey)
        && (string.IsNullOrWhiteSpace(search) || (Name + " " + Description).Contains(search.Trim(), StringComparison.CurrentCultureIgnoreCase));

    /// <summary>
    /// Switches the tweak on or off (a script runs once) and says what came of it.
    /// </summary>
    internal Task<string> SwitchAsync(bool on) => RunAsync(() => definition.Apply(on));

    /// <summary>
    /// Does the work, if any, then reads the tweak back and shows its state, or the error.
    /// </summary>
    private async Task<string> RunAsync(Action work)
    {
        ActionInProgress = true;
        try
        {
            bool? state = await Task.Run(() =>
            {
                work?.Invoke();
                return HasToggle ? definition.ReadState() : null;
            });
            SetProperty(ref isEnabled, state, nameof(IsEnabled));
            return StatusText = !HasToggle ? (work == null ? null : "Done") : state == true ? lang.Enabled : state == false ? lang.Disabled : "Partly applied";
        }
        catch (Exception e)
        {
            SetProperty(ref isEnabled, null, nameof(IsEnabled));
            return StatusText = e.Message;
        }
        finally
        {
            ActionInProgress = false;
        }
    }
}
