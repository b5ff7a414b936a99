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
    /// The shell icon of the file that the icon key names, written as the registry writes it
    /// ("path" or "path,index").
    /// </summary>
    public System.Windows.Media.Imaging.BitmapSource IconSource => HasIcon ? IconCache.CurrentInstance.GetIcon(_iconKey.Split(',')[0].Trim('"')) : null;
}
