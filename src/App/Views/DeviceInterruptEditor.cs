/*
 * Holds several WPF view types: a profile picker window with shared brushes and row records, a
 * chat page's state fields, two controls with one dependency property each, a host that stretches
 * or centers itself, and a view model for editing one device's interrupt settings. The editor
 * copies a device's current mode, affinity mask and priority into desired values. It keeps three
 * views of the same choice in step: the radio-like mode options, the per-core selection list and
 * the hex mask string. Each desired-value setter recomputes whether anything differs from the
 * current values and raises change notifications for the summaries built from it.
 */
using System.Linq;

namespace App.Views
{
    /// <summary>
    /// Its brushes are static, so every instance of the window draws with one shared set, and rows
    /// holds BlockRow records that tie a profile to the elements that show it.
    /// </summary>
    public class ProfilePickerWindow : global::System.Windows.Window
    {
        /// <summary>
        /// Created once per type when the class is first used, then reused by every window.
        /// </summary>
        private static readonly global::System.Windows.Media.Brush textBrush = CodeBrushes.CreateFrozen("#DDDDDD");
        private static readonly global::System.Windows.Media.Brush mutedBrush = CodeBrushes.CreateFrozen("#8A8A8A");
        private static readonly global::System.Windows.Media.Brush rowBrush = CodeBrushes.CreateFrozen("#2A2A2A");
        private static readonly global::System.Windows.Media.Brush rowHoverBrush = CodeBrushes.CreateFrozen("#353535");
        private static readonly global::System.Windows.Media.Brush selectedBrush = CodeBrushes.CreateFrozen("#1F3A2C");
        private static readonly global::System.Windows.Media.Brush accentBrush = CodeBrushes.CreateFrozen("#66C08E");
        private static readonly global::System.Windows.Media.Brush borderBrush = CodeBrushes.CreateFrozen("#3E3E3E");

        private readonly global::System.Collections.Generic.List<ProfilePickerWindow.BlockRow> rows;

        private ProfileEntry2 selectedProfile;
        private bool isApplying;
        private global::System.Action<ProfileEntry2>? onSelected;
        internal global::System.Windows.Controls.Grid rootGrid;
        internal global::System.Windows.Controls.TextBlock titleText;
        internal global::System.Windows.Controls.Button closeButton;
        internal global::System.Windows.Controls.TextBlock statusText;
        internal global::System.Windows.Controls.StackPanel itemPanel;
        internal global::System.Windows.Controls.Button retryButton;
        internal global::System.Windows.Controls.Button cancelButton;

        /// <summary>
        /// Pairs one ProfileEntry2 with its container, indicator and badge borders and its name
        /// text, so a row's look can be changed by reaching its own elements.
        /// </summary>
        private sealed class BlockRow
        {
            private readonly ProfileEntry2 profile;
            private readonly global::System.Windows.Controls.Border container;
            private readonly global::System.Windows.Controls.Border indicator;
            private readonly global::System.Windows.Controls.Border badge;
            private readonly global::System.Windows.Controls.TextBlock nameText;

            /// <summary>
            /// Returns the TextBlock element itself, not its text, so callers can change how the
            /// name is shown.
            /// </summary>
            internal global::System.Windows.Controls.TextBlock Name
            {
                get
                {
                    return this.nameText;
                }
            }
        }
    }

    /// <summary>
    /// Holds the chat page's state: message and history collections, the current model and session,
    /// send and load flags, a cancellation source for a running generation, and a buffer and timer
    /// for streamed text.
    /// </summary>
    public sealed class ChatPage : global::System.Windows.Controls.Page
    {
        public bool IsActive = false;
        private global::System.Collections.ObjectModel.ObservableCollection<ChatMessageViewModel> messages;
        private readonly global::System.Collections.ObjectModel.ObservableCollection<Conversation> chatHistoryItems;
        private readonly FileLogWriter logWriter;
        /// <summary>
        /// Starts as an empty array rather than null, so code that enumerates the models works
        /// before any list has been loaded.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<ModelInfo2> models = global::System.Array.Empty<ModelInfo2>();
        private DeviceSession deviceSession;
        private ConversationState conversationState;
        private ChatSession currentSession;
        private bool isSending;
        private bool isLoadingModels;
        private bool isInitialized;
        /// <summary>
        /// Empty rather than null until a model is chosen, so string comparisons on it need no null
        /// check.
        /// </summary>
        private string currentModelId = string.Empty;
        private EncryptedPayload? pendingPayload;
        private global::System.Threading.CancellationTokenSource? generationCts;
        private readonly global::System.Text.StringBuilder streamBuffer = new global::System.Text.StringBuilder();
        private readonly global::System.Windows.Threading.DispatcherTimer streamTimer;
        private ChatMessageViewModel? streamingMessage;
        private bool autoScroll;
        internal global::App.Views.ChatPage root;
        internal global::System.Windows.Controls.Button sendButton;
        internal global::System.Windows.Controls.Button newChatButton;
        internal global::System.Windows.Controls.ScrollViewer messageScroll;
        internal global::System.Windows.Controls.ItemsControl messageList;
        internal global::System.Windows.Controls.ComboBox modelComboBox;
        internal global::System.Windows.Controls.ComboBox presetComboBox;
        internal global::System.Windows.Controls.ComboBox providerComboBox;
        internal global::System.Windows.Controls.Button attachButton;
        internal global::System.Windows.Controls.TextBox inputBox;
        internal global::System.Windows.Controls.Button stopButton;
        internal global::System.Windows.Controls.Grid emptyStatePanel;
        internal global::System.Windows.Controls.Image logoImage;
        internal global::System.Windows.Controls.Button clearButton;

        /// <summary>
        /// Returns the same readonly collection each time, so bindings made once see every later
        /// add or remove.
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<Conversation> ChatHistoryItems
        {
            get
            {
                return this.chatHistoryItems;
            }
        }

        /// <summary>
        /// Pairs a model id with the name shown for it, so a list can show the name and hand back
        /// the id.
        /// </summary>
        private sealed class ModelChoice
        {
            public string Id
            {
                get;
                set;
            }

            public string DisplayName
            {
                get;
                set;
            }
        }
    }

    public class ArcGauge : global::System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Defaults to 3.0; AffectsRender makes WPF redraw the control whenever the thickness
        /// changes.
        /// </summary>
        public static readonly global::System.Windows.DependencyProperty ArcThickProperty = global::System.Windows.DependencyProperty.Register("ArcThick", typeof(double), typeof(global::App.Views.ArcGauge), new global::System.Windows.FrameworkPropertyMetadata(3.0, global::System.Windows.FrameworkPropertyMetadataOptions.AffectsRender));

        public double ArcThick
        {
            get
            {
                return (double)base.GetValue(global::App.Views.ArcGauge.ArcThickProperty);
            }
            set
            {
                base.SetValue(global::App.Views.ArcGauge.ArcThickProperty, value);
            }
        }
    }

    public sealed class ArticleButton : global::System.Windows.Controls.Button
    {
        /// <summary>
        /// Registered without metadata, so the path is null until set.
        /// </summary>
        public static readonly global::System.Windows.DependencyProperty ArticlePathProperty = global::System.Windows.DependencyProperty.Register("ArticlePath", typeof(string), typeof(global::App.Views.ArticleButton));

        public string ArticlePath
        {
            get
            {
                return (string)base.GetValue(global::App.Views.ArticleButton.ArticlePathProperty);
            }
            set
            {
                base.SetValue(global::App.Views.ArticleButton.ArticlePathProperty, value);
            }
        }
    }

    public sealed partial class FullPageHost : global::System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Defaults to false; every change runs OnIsFullPageChanged, which sets the layout
        /// alignment.
        /// </summary>
        public static readonly global::System.Windows.DependencyProperty IsFullPageProperty = global::System.Windows.DependencyProperty.Register("IsFullPage", typeof(bool), typeof(global::App.Views.FullPageHost), new global::System.Windows.FrameworkPropertyMetadata(false, new global::System.Windows.PropertyChangedCallback(global::App.Views.FullPageHost.OnIsFullPageChanged)));

        private NewsViewModel viewState;

        /// <summary>
        /// The control makes its own NewsViewModel and sets it as DataContext, so bindings in its
        /// markup resolve against that view model.
        /// </summary>
        public FullPageHost()
        {
            InitializeComponent();
            viewState = new NewsViewModel();
            DataContext = viewState;
        }

        public bool IsFullPage
        {
            get
            {
                return (bool)base.GetValue(global::App.Views.FullPageHost.IsFullPageProperty);
            }
            set
            {
                base.SetValue(global::App.Views.FullPageHost.IsFullPageProperty, value);
            }
        }

        /// <summary>
        /// True stretches the host in both directions to fill its parent; false centers it at its
        /// own size. Only the new value is read, so setting the same value again has no further
        /// effect.
        /// </summary>
        private static void OnIsFullPageChanged(global::System.Windows.DependencyObject d, global::System.Windows.DependencyPropertyChangedEventArgs e)
        {
            global::App.Views.FullPageHost host = (global::App.Views.FullPageHost)d;
            bool full = (bool)e.NewValue;
            host.HorizontalAlignment = full ? global::System.Windows.HorizontalAlignment.Stretch : global::System.Windows.HorizontalAlignment.Center;
            host.VerticalAlignment = full ? global::System.Windows.VerticalAlignment.Stretch : global::System.Windows.VerticalAlignment.Center;
        }
    }

    public sealed partial class DeviceInterruptEditor : ObservableModel
    {
        /// <summary>
        /// Used only in the constructor to translate labels and reasons, so mode names, priority
        /// names and the restriction reason keep the language in effect when the editor was built.
        /// </summary>
        private readonly global::System.Func<string, string> localize;

        private readonly global::System.Collections.ObjectModel.ObservableCollection<ModeOption> modeOptions;

        private readonly global::System.Collections.ObjectModel.ObservableCollection<CoreTopologyEntry2> cores;

        /// <summary>
        /// Copied from the device, so later changes here don't reach the device's own list.
        /// </summary>
        private readonly global::System.Collections.ObjectModel.ObservableCollection<string> registryPaths;

        private readonly global::System.Collections.Generic.Dictionary<string, string> registryValues;

        private readonly global::System.Collections.ObjectModel.ObservableCollection<PriorityOption> priorityOptions;

        private int selectionIndex = -1;

        private InterruptMode desiredMode;

        private string desiredAffinityMask;

        private int desiredPriority;

        private bool isModified;

        private bool isBusy;

        private bool requiresReboot;

        private bool modeChangeAllowed;

        private bool affinityEditable;

        private bool priorityEditable;

        private string restrictionReason;

        private global::System.Guid deviceId;

        private string deviceInstancePath;

        private string deviceName;

        private string vendor;

        private string deviceClass;

        private string iconKey;

        private InterruptMode currentMode;

        private string currentAffinityMask;

        /// <summary>
        /// The constructor replaces this with the device's priority before any caller can read it.
        /// </summary>
        private int currentPriority = 7;

        private bool supportsMsi;

        private bool supportsMsiX;

        private bool supportsLegacy;

        /// <summary>
        /// True while SelectCores writes core selections, so OnCoreChanged ignores the change
        /// events it causes.
        /// </summary>
        private bool updatingCores;

        /// <summary>
        /// Matched as a prefix of the instance path, ignoring case: a match blocks only the mode,
        /// not affinity or priority.
        /// </summary>
        private static readonly global::System.Collections.Generic.HashSet<string> vendorPrefixes = new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
        {
            "PCI\\VEN_10DE"
        };

        /// <summary>
        /// Also matched as a prefix of the instance path; a match blocks all three settings.
        /// </summary>
        private static readonly global::System.Collections.Generic.HashSet<string> restrictedDeviceIds = new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
        {
            "pci\\ven_10de&dev_1c8d"
        };

        /// <summary>
        /// Matched against the whole device class, ignoring case through the set's comparer, so
        /// "DRAM" or "Memory" also blocks every setting.
        /// </summary>
        private static readonly global::System.Collections.Generic.HashSet<string> memoryClassNames = new global::System.Collections.Generic.HashSet<string>(global::System.StringComparer.OrdinalIgnoreCase)
        {
            "memory",
            "system_memory",
            "system_memory_and_cache",
            "dram",
            "ram",
            "system_ram",
            "memory_and_cache"
        };

        public global::System.Guid DeviceId
        {
            get;
            private set;
        }

        public string DeviceInstancePath
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public string Vendor
        {
            get;
            private set;
        }

        public string DeviceClass
        {
            get;
            private set;
        }

        public string IconKey
        {
            get;
            private set;
        }

        public global::System.Windows.Media.Imaging.BitmapSource? Icon
        {
            get;
        }

        public InterruptMode CurrentMode
        {
            get
            {
                return this.currentMode;
            }
            private set
            {
                this.currentMode = value;
            }
        }

        public string CurrentAffinityMask
        {
            get
            {
                return this.currentAffinityMask;
            }
            private set
            {
                this.currentAffinityMask = value;
            }
        }

        public int CurrentPriority
        {
            get
            {
                return this.currentPriority;
            }
            private set
            {
                this.currentPriority = value;
            }
        }

        public bool SupportsMsi
        {
            get;
            private set;
        }

        public bool SupportsMsiX
        {
            get;
            private set;
        }

        public bool SupportsLegacy
        {
            get;
            private set;
        }

        /// <summary>
        /// Exposes the dictionary copied in the constructor, so edits through it stay inside this
        /// editor.
        /// </summary>
        public global::System.Collections.Generic.IDictionary<string, string> RegistryValues
        {
            get
            {
                return this.registryValues;
            }
        }

        public global::System.Collections.ObjectModel.ObservableCollection<string> RegistryPaths
        {
            get
            {
                return this.registryPaths;
            }
        }

        public global::System.Collections.ObjectModel.ObservableCollection<ModeOption> ModeOptions
        {
            get
            {
                return this.modeOptions;
            }
        }

        public global::System.Collections.ObjectModel.ObservableCollection<CoreTopologyEntry2> Cores
        {
            get
            {
                return this.cores;
            }
        }

        public global::System.Collections.ObjectModel.ObservableCollection<PriorityOption> PriorityOptions
        {
            get
            {
                return this.priorityOptions;
            }
        }

        /// <summary>
        /// The first registry path, or null when the device lists none.
        /// </summary>
        public string PrimaryRegistryPath
        {
            get;
        }

        public bool RequiresReboot
        {
            get;
            private set;
        }

        public bool IsBusy
        {
            get;
            set;
        }

        public bool IsModeChangeAllowed
        {
            get;
            private set;
        }

        public bool IsAffinityEditable
        {
            get;
            private set;
        }

        public bool IsPriorityEditable
        {
            get;
            private set;
        }

        /// <summary>
        /// True when any one of the three settings is locked, so a restriction notice shows even if
        /// only the mode is blocked.
        /// </summary>
        public bool HasRestriction
        {
            get
            {
                return !this.IsModeChangeAllowed || !this.IsAffinityEditable || !this.IsPriorityEditable;
            }
        }

        public string RestrictionReason
        {
            get;
            private set;
        }

        public InterruptMode DesiredMode
        {
            get
            {
                return this.desiredMode;
            }
            set
            {
                // The equality check ends the loop that begins when an option turns on and its
                // handler sets this property back to the same mode.
                if (this.desiredMode != value)
                {
                    this.desiredMode = value;
                    // Leaves exactly the option for the new mode enabled; turning the others off
                    // doesn't feed back, because their handler acts only on an enabled option.
                    foreach (ModeOption option in this.modeOptions)
                    {
                        option.IsEnabled = option.Mode == value;
                    }
                    this.NotifyChanged("DesiredMode");
                    this.RefreshModified();
                }
            }
        }

        public string DesiredAffinityMask
        {
            get
            {
                return this.desiredAffinityMask;
            }
            set
            {
                if (this.desiredAffinityMask != value)
                {
                    this.desiredAffinityMask = value;
                    // Updates the core checkboxes before notifying, so anything that reads the
                    // cores on the change event sees them match the new mask.
                    this.SelectCores(value);
                    this.NotifyChanged("DesiredAffinityMask");
                    this.RefreshModified();
                    this.NotifyChanged("AffinitySummary");
                }
            }
        }

        public int DesiredPriority
        {
            get
            {
                return this.desiredPriority;
            }
            set
            {
                // As with the mode, the check stops repeated notifications and refreshes when the
                // same priority is set again.
                if (this.desiredPriority != value)
                {
                    this.desiredPriority = value;
                    this.NotifyChanged("DesiredPriority");
                    this.RefreshModified();
                    this.NotifyChanged("PrioritySummary");
                }
            }
        }

        public bool IsModified
        {
            get;
            private set;
        }

        public string StatusText
        {
            get
            {
                // Built from the current values, not the desired ones, with " (changed)" appended
                // once a desired value differs, e.g. "<mode name>, All processors, priority Normal
                // (changed)".
                return DeviceInterruptEditor.DescribeMode(this.CurrentMode) + ", " + this.CurrentAffinitySummary + ", priority " + DeviceInterruptEditor.FormatPriority(this.CurrentPriority) + (this.IsModified ? " (changed)" : string.Empty);
            }
        }

        public string CurrentAffinitySummary
        {
            get
            {
                return DeviceInterruptEditor.FormatMask(this.CurrentAffinityMask);
            }
        }

        public string AffinitySummary
        {
            get
            {
                return DeviceInterruptEditor.FormatMask(this.DesiredAffinityMask);
            }
        }

        public string PrioritySummary
        {
            get
            {
                return DeviceInterruptEditor.FormatPriority(this.DesiredPriority);
            }
        }

        /// <summary>
        /// One funnel for all change events, including ones for computed properties such as
        /// StatusText and AffinitySummary that have no setter of their own.
        /// </summary>
        private void NotifyChanged(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
        }

        private void RefreshModified()
        {
            // The mask compares ignoring case, so "0xff" and "0xFF" count as equal, but "0x5" and
            // "5" don't, because the strings are compared rather than their parsed bits.
            this.IsModified = this.desiredMode != this.currentMode
                || !string.Equals(this.desiredAffinityMask, this.currentAffinityMask, global::System.StringComparison.OrdinalIgnoreCase)
                || this.desiredPriority != this.currentPriority;
            // StatusText is notified too, since its suffix depends on IsModified.
            this.NotifyChanged("IsModified");
            this.NotifyChanged("StatusText");
        }

        /// <summary>
        /// An editor for one device as the store reads it: the desired values start as the current
        /// ones. A memory device or a restricted id allows no change; the vendor whose driver sets
        /// its own interrupt mode, or a device without MSI support, allows no mode change.
        /// </summary>
        public DeviceInterruptEditor(DeviceInfo device, global::System.Func<string, string> localize)
        {
            this.localize = localize;
            this.DeviceId = device.DeviceId;
            this.DeviceInstancePath = device.DeviceInstancePath ?? string.Empty;
            this.Name = device.Name;
            this.Vendor = device.Vendor;
            this.DeviceClass = device.DeviceClass;
            this.IconKey = device.IconKey;
            this.SupportsMsi = device.SupportsMsi;
            this.SupportsMsiX = device.SupportsMsiX;
            this.SupportsLegacy = device.SupportsLegacy;
            this.RequiresReboot = device.RequiresReboot;
            // Both collections are copied, with a null source becoming empty, so the editor never
            // holds the device's own objects.
            this.registryPaths = new global::System.Collections.ObjectModel.ObservableCollection<string>(device.RegistryPaths ?? new string[0]);
            this.registryValues = new global::System.Collections.Generic.Dictionary<string, string>(device.RegistryValues ?? new global::System.Collections.Generic.Dictionary<string, string>());
            // Read from the copy just made, so it reflects the device's paths as they stood when
            // the editor was built.
            this.PrimaryRegistryPath = this.registryPaths.Count > 0 ? this.registryPaths[0] : null;
            this.modeOptions = new global::System.Collections.ObjectModel.ObservableCollection<ModeOption>();
            // The options are added in this fixed order, which sets the order in which any view
            // bound to ModeOptions shows them.
            foreach (InterruptMode mode in new[] { InterruptMode.ExtendedMsi, InterruptMode.MessageSignaled, InterruptMode.Legacy })
            {
                ModeOption option = new ModeOption(mode, localize(DeviceInterruptEditor.DescribeMode(mode)));
                // When the user turns an option on, its mode becomes the desired mode; the
                // DesiredMode setter then turns off the others.
                option.PropertyChanged += (sender, e) =>
                {
                    if (option.IsEnabled)
                    {
                        this.DesiredMode = option.Mode;
                    }
                };
                this.modeOptions.Add(option);
            }
            this.priorityOptions = new global::System.Collections.ObjectModel.ObservableCollection<PriorityOption>();
            // Offers priorities 0 to 3, each labeled through FormatPriority and carrying its
            // number as an invariant-culture string, e.g. 2 gives the label "Normal" and the value
            // "2".
            for (int priority = 0; priority <= 3; priority++)
            {
                this.priorityOptions.Add(new PriorityOption(new RegistryValueOption(localize(DeviceInterruptEditor.FormatPriority(priority)), priority.ToString(global::System.Globalization.CultureInfo.InvariantCulture))));
            }
            this.cores = new global::System.Collections.ObjectModel.ObservableCollection<CoreTopologyEntry2>();
            // One entry per logical processor, indexed from 0; each change feeds OnCoreChanged,
            // which rebuilds the mask from the cores.
            for (int index = 0; index < device.LogicalProcessorCount; index++)
            {
                CoreTopologyEntry2 core = new CoreTopologyEntry2(index);
                core.PropertyChanged += (sender, e) => this.OnCoreChanged();
                this.cores.Add(core);
            }
            // Writes the fields, not the properties, so setting the current values raises no
            // events and no refresh.
            this.currentMode = device.CurrentMode;
            this.currentAffinityMask = device.CurrentAffinityMask ?? string.Empty;
            this.currentPriority = device.CurrentPriority;
            // The setters skip equal values, so a desired value that already matches its field's
            // default, such as mode default or priority 0, is not processed here; the mask always
            // runs, because its field starts as null and the current mask is at least empty.
            this.DesiredMode = this.currentMode;
            this.DesiredAffinityMask = this.currentAffinityMask;
            this.DesiredPriority = this.currentPriority;
            // Sets the option states directly, because the DesiredMode setter above does nothing
            // when the current mode equals the field's default, and no option would then be
            // enabled.
            foreach (ModeOption option in this.modeOptions)
            {
                option.IsEnabled = option.Mode == this.desiredMode;
            }
            // A null class is treated as empty, which matches no memory class name.
            bool restricted = memoryClassNames.Contains(this.DeviceClass ?? string.Empty)
                || restrictedDeviceIds.Any(id => this.DeviceInstancePath.StartsWith(id, global::System.StringComparison.OrdinalIgnoreCase));
            bool ownMode = vendorPrefixes.Any(prefix => this.DeviceInstancePath.StartsWith(prefix, global::System.StringComparison.OrdinalIgnoreCase));
            // Only MSI support is checked for mode changes; MSI-X and legacy support don't affect
            // it.
            this.IsModeChangeAllowed = !restricted && !ownMode && this.SupportsMsi;
            this.IsAffinityEditable = !restricted;
            this.IsPriorityEditable = !restricted;
            // The first matching cause wins: restricted, then vendor-set mode, then missing MSI;
            // with none the reason is null.
            this.RestrictionReason = restricted ? localize("This device's interrupts can't be changed.")
                : ownMode ? localize("This vendor's driver sets the interrupt mode itself.")
                : !this.SupportsMsi ? localize("The device has no MSI support.") : null;
            // Run at the end, so IsModified and StatusText are right even when the desired-value
            // setters above skipped their own refresh.
            this.RefreshModified();
        }

        /// <summary>
        /// The desired values as a policy for the store to write.
        /// </summary>
        public DevicePolicy ToPolicy()
        {
            // The DeviceInfo carries only the path and name, enough to identify the device, not
            // its capabilities or current state.
            return new DevicePolicy
            {
                Device = new DeviceInfo { DeviceInstancePath = this.DeviceInstancePath, Name = this.Name },
                DesiredMode = this.DesiredMode,
                DesiredAffinityMask = this.DesiredAffinityMask,
                DesiredPriority = this.DesiredPriority,
            };
        }

        /// <summary>
        /// The mode's name as its Description gives it (MSI-X, MSI, Legacy, ...).
        /// </summary>
        internal static string DescribeMode(InterruptMode mode)
        {
            // Finds the enum field by name and reads its Description attribute. A value with no
            // named field, such as a number cast to InterruptMode, gives a null field and falls
            // back to ToString, which is then the number.
            global::System.Reflection.FieldInfo field = typeof(InterruptMode).GetField(mode.ToString());
            global::System.ComponentModel.DescriptionAttribute description = field == null ? null : (global::System.ComponentModel.DescriptionAttribute)global::System.Attribute.GetCustomAttribute(field, typeof(global::System.ComponentModel.DescriptionAttribute));
            return description == null ? mode.ToString() : description.Description;
        }

        /// <summary>
        /// "All processors" for an empty mask, else the processors whose bits the hex mask sets.
        /// </summary>
        internal static string FormatMask(string mask)
        {
            ulong bits = DeviceInterruptEditor.ParseMask(mask);
            // Lists each set bit from 0 to 63, e.g. "0x5" parses to 5, binary 101, and gives
            // "Processors 0, 2".
            return bits == 0 ? "All processors" : "Processors " + string.Join(", ", global::System.Linq.Enumerable.Range(0, 64).Where(i => ((bits >> i) & 1) == 1));
        }

        private static ulong ParseMask(string mask)
        {
            // Null, empty and blank masks become "", which fails to parse and gives 0.
            string hex = (mask ?? string.Empty).Trim();
            // Strips a leading "0x" in either case, since HexNumber parsing doesn't accept that
            // prefix.
            hex = hex.StartsWith("0x", global::System.StringComparison.OrdinalIgnoreCase) ? hex.Substring(2) : hex;
            // Any text that isn't hex, or is too large for 64 bits, also gives 0, so it reads as
            // "All processors" and clears every core in SelectCores.
            return ulong.TryParse(hex, global::System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.InvariantCulture, out ulong bits) ? bits : 0;
        }

        private void SelectCores(string mask)
        {
            ulong bits = DeviceInterruptEditor.ParseMask(mask);
            // Without this flag, each IsSelected write would rebuild the mask while the loop is
            // part done and feed a partial value back into DesiredAffinityMask.
            this.updatingCores = true;
            foreach (CoreTopologyEntry2 core in this.cores)
            {
                // A core is selected when its bit is set, e.g. mask 0x6 selects cores 1 and 2 and
                // clears the rest.
                core.IsSelected = ((bits >> core.Index) & 1) == 1;
            }
            this.updatingCores = false;
        }

        private void OnCoreChanged()
        {
            if (!this.updatingCores)
            {
                ulong bits = 0;
                foreach (CoreTopologyEntry2 core in this.cores)
                {
                    // Gathers every selected core's bit, e.g. cores 0 and 2 give 1 + 4 = 5.
                    bits |= core.IsSelected ? 1UL << core.Index : 0;
                }
                // Five becomes "0x5"; with no core selected the mask becomes empty, which
                // FormatMask shows as "All processors".
                this.DesiredAffinityMask = bits == 0 ? string.Empty : "0x" + bits.ToString("X");
            }
        }

        /// <summary>
        /// The interrupt priority as the device's registry names it: 0 undefined, 1 low, 2 normal,
        /// 3 high; any other value is shown as its number.
        /// </summary>
        internal static string FormatPriority(int priority)
        {
            switch (priority)
            {
                case 0: return "Undefined";
                case 1: return "Low";
                case 2: return "Normal";
                case 3: return "High";
                default: return priority.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Groups the three permissions with their reason; only Reason can be read from outside the
        /// struct.
        /// </summary>
        private readonly struct RestrictionInfo
        {
            private readonly bool modeAllowed;
            private readonly bool affinityAllowed;
            private readonly bool priorityAllowed;
            private readonly string reason;

            public string Reason
            {
                get
                {
                    return this.reason;
                }
            }
        }
    }
}
