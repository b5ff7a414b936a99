/*
 * Describes one menu entry: its kind, title, shortcut text and flags for enabled, toggle, restore,
 * submenu indicator and command-bar display. Private state holds registry tweaks, service and
 * command details, help, warning and status text.
 */
using System.Collections.Generic;

public sealed class MenuDescriptor
{
    private string _description;
    private string _iconKey;
    private MenuCommand _command;
    private string _tooltip;
    private string _category;
    private string _group;
    /// <summary>
    /// The registry path, the value name and the values for the enabled, disabled and default
    /// states are all kept as strings.
    /// </summary>
    private string _registryPath;
    private string _valueName;
    private string _enabledValue;
    private string _disabledValue;
    private string _defaultValue;
    private string _serviceName;
    private string _commandText;
    private string _arguments;
    private string _helpText;
    private int _order;
    private bool _isChecked;
    private bool _isVisible;
    private bool _requiresRestart;
    private bool _requiresAdmin;
    private bool _isRecommended;
    private bool _isApplied;
    private RegistryTweak _tweak;
    private bool _isBusy;
    private bool _isExpanded;
    private string _statusText;
    private string _warningText;
    /// <summary>
    /// This list of tweaks is kept alongside the single _tweak field.
    /// </summary>
    private List<RegistryTweak> _tweaks;

    /// <summary>
    /// An entry read from the registry key at registryPath: its icon as the registry writes it
    /// ("path" or "path,index"), the text under its title, its note, whether changing it needs an
    /// administrator and whether the menu shows it without Shift.
    /// </summary>
    public MenuDescriptor(string registryPath = null, string iconKey = null, string description = null, string helpText = null, bool requiresAdmin = false, bool isVisible = true)
    {
        _registryPath = registryPath;
        _iconKey = iconKey;
        _description = description;
        _helpText = helpText;
        _requiresAdmin = requiresAdmin;
        _isVisible = isVisible;
    }

    public string RegistryPath => _registryPath;

    public bool IsVisible => _isVisible;

    public bool RequiresAdmin => _requiresAdmin;

    public App.Views.MenuItemKind Kind { get; set; }

    public string Title { get; set; }

    public bool IsEnabled { get; set; }

    public bool CanToggle { get; set; }

    public bool CanRestore { get; set; }

    public bool ShowsSubmenuIndicator { get; set; }

    public bool IsCommandBar { get; set; }

    public string ShortcutText { get; set; }

    /// <summary>
    /// The title as the menu shows it: a single ampersand marks the access key and is not shown,
    /// a doubled one shows as one.
    /// </summary>
    public string DisplayTitle => Title?.Replace("&&", "\0").Replace("&", string.Empty).Replace("\0", "&");

    public bool HasChildren => ShowsSubmenuIndicator;

    public bool IsSeparator => Kind == App.Views.MenuItemKind.Separator;

    public bool HasShortcut => !string.IsNullOrEmpty(ShortcutText);

    public bool IsDimmed => !IsEnabled;

    public string Subtitle => _description;

    public string MenuMetaText => _helpText;

    public string BadgeText => _requiresAdmin ? "Admin" : _requiresRestart ? "Restart" : null;

    public bool HasIcon => !string.IsNullOrEmpty(_iconKey);

    /// <summary>
    /// The icon file that the icon key names, its environment variables (%SystemRoot%) expanded.
    /// </summary>
    public string IconPath => HasIcon ? System.Environment.ExpandEnvironmentVariables((IconIndexText == null ? _iconKey : _iconKey.Substring(0, _iconKey.LastIndexOf(','))).Trim().Trim('"')) : null;

    /// <summary>
    /// The icon's index in its file, after the last comma; a negative index is a resource id.
    /// </summary>
    public int IconIndex => IconIndexText == null ? 0 : int.Parse(IconIndexText);

    private string IconIndexText => HasIcon && _iconKey.LastIndexOf(',') is int comma and >= 0 && int.TryParse(_iconKey.Substring(comma + 1), out _) ? _iconKey.Substring(comma + 1) : null;

    /// <summary>
    /// The icon that the icon key names.
    /// </summary>
    public System.Windows.Media.Imaging.BitmapSource IconSource => HasIcon ? IconCache.CurrentInstance.GetIcon(IconPath, IconIndex) : null;
}
