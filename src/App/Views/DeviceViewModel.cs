/*
 * Holds one device's settings for binding: identity and description, the current mode, affinity
 * mask and priority, the pending desired values, and flags for what may be edited. Every
 * change-checked setter stores the value and raises OnPropertyChanged only when it differs, so
 * repeated equal assignments stay silent. Only the three desired setters call RefreshModified,
 * which recomputes IsModified by comparing each desired value with its current counterpart. The
 * desired values and IsBusy are the only public setters; everything else is private or get-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

namespace App.Views
{
    public sealed class DeviceViewModel : NotifyingModel
    {
        private readonly Func<string, string> valueResolver;
        /// <summary>
        /// These collections are handed out as they are by get-only properties below, so a caller
        /// that adds or removes items changes this model's state directly, with no notification
        /// from the model itself.
        /// </summary>
        private readonly ObservableCollection<ModeOption> modeOptions;
        private readonly ObservableCollection<CpuCoreInfo> cores;
        private readonly ObservableCollection<string> registryPaths;
        private readonly Dictionary<string, string> registryValues;
        private readonly ObservableCollection<ValueOption> priorityOptions;
        private int busyCount;
        /// <summary>
        /// The desired fields are the pending choices; RefreshModified compares each with the
        /// matching current field.
        /// </summary>
        private InterruptMode desiredMode;
        private string desiredAffinityMask;
        private int desiredPriority;
        private bool requiresReboot;
        private bool isBusy;
        private bool isModeChangeAllowed;
        private bool isAffinityEditable;
        private bool isPriorityEditable;
        private bool isModified;
        private string restrictionReason;
        private Guid deviceId;
        private string deviceInstancePath;
        private string name;
        private string vendor;
        private string deviceClass;
        private string iconKey;
        /// <summary>
        /// These are the baseline values. Their setters are private and do not call
        /// RefreshModified, so IsModified is recomputed only when a desired value changes.
        /// </summary>
        private InterruptMode currentMode;
        private string currentAffinityMask;
        private int currentPriority;
        private bool supportsMsi;
        private bool supportsMsiX;
        private bool supportsLegacy;
        /// <summary>
        /// These sets are static, so one set of each is shared by every DeviceViewModel instance.
        /// </summary>
        private static readonly HashSet<string> restrictedIds;
        private static readonly HashSet<string> restrictedClasses;
        private static readonly HashSet<string> restrictedServices;

        public Guid DeviceId {
            get { return this.deviceId; }
            private set
            {
                // Guid inequality compares the value, so assigning an equal id raises no
                // notification.
                if (this.deviceId != value)
                {
                    this.deviceId = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string DeviceInstancePath {
            get { return this.deviceInstancePath; }
            private set
            {
                // String inequality here is ordinal and case-sensitive. A change of letter case
                // alone counts as a change and notifies, and so does going from null to an empty
                // string.
                if (this.deviceInstancePath != value)
                {
                    this.deviceInstancePath = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string Name {
            get { return this.name; }
            private set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string Vendor {
            get { return this.vendor; }
            private set
            {
                if (this.vendor != value)
                {
                    this.vendor = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string DeviceClass {
            get { return this.deviceClass; }
            private set
            {
                if (this.deviceClass != value)
                {
                    this.deviceClass = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string IconKey {
            get { return this.iconKey; }
            private set
            {
                if (this.iconKey != value)
                {
                    this.iconKey = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public BitmapSource Icon { get; }

        public InterruptMode CurrentMode {
            get { return this.currentMode; }
            private set
            {
                // object.Equals returns true for two nulls and otherwise uses the stored value's
                // Equals, so assigning an equal mode raises nothing.
                if (!object.Equals(this.currentMode, value))
                {
                    this.currentMode = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string CurrentAffinityMask {
            get { return this.currentAffinityMask; }
            private set
            {
                if (this.currentAffinityMask != value)
                {
                    this.currentAffinityMask = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public int CurrentPriority {
            get { return this.currentPriority; }
            private set
            {
                if (this.currentPriority != value)
                {
                    this.currentPriority = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool SupportsMsi {
            get { return this.supportsMsi; }
            private set
            {
                if (this.supportsMsi != value)
                {
                    this.supportsMsi = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool SupportsMsiX {
            get { return this.supportsMsiX; }
            private set
            {
                if (this.supportsMsiX != value)
                {
                    this.supportsMsiX = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool SupportsLegacy {
            get { return this.supportsLegacy; }
            private set
            {
                if (this.supportsLegacy != value)
                {
                    this.supportsLegacy = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The concrete Dictionary is handed out through the IDictionary interface, so callers can
        /// still add, replace or remove entries.
        /// </summary>
        public IDictionary<string, string> RegistryValues {
            get { return this.registryValues; }
        }

        public ObservableCollection<string> RegistryPaths {
            get { return this.registryPaths; }
        }

        public ObservableCollection<ModeOption> ModeOptions {
            get { return this.modeOptions; }
        }

        public ObservableCollection<CpuCoreInfo> Cores {
            get { return this.cores; }
        }

        public ObservableCollection<ValueOption> PriorityOptions {
            get { return this.priorityOptions; }
        }

        public string PrimaryRegistryPath { get; }

        public bool RequiresReboot {
            get { return this.requiresReboot; }
            private set
            {
                if (this.requiresReboot != value)
                {
                    this.requiresReboot = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IsBusy {
            get { return this.isBusy; }
            // Unlike the other state flags, this setter is public, so code outside the model can
            // set it directly.
            set
            {
                if (this.isBusy != value)
                {
                    this.isBusy = value;
                    this.OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The edit permission flags have private setters, so only this class can change them.
        /// </summary>
        public bool IsModeChangeAllowed {
            get { return this.isModeChangeAllowed; }
            private set
            {
                if (this.isModeChangeAllowed != value)
                {
                    this.isModeChangeAllowed = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IsAffinityEditable {
            get { return this.isAffinityEditable; }
            private set
            {
                if (this.isAffinityEditable != value)
                {
                    this.isAffinityEditable = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool IsPriorityEditable {
            get { return this.isPriorityEditable; }
            private set
            {
                if (this.isPriorityEditable != value)
                {
                    this.isPriorityEditable = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public bool HasRestriction { get; }

        public string RestrictionReason {
            get { return this.restrictionReason; }
            private set
            {
                if (this.restrictionReason != value)
                {
                    this.restrictionReason = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public InterruptMode DesiredMode {
            get { return this.desiredMode; }
            set
            {
                // The DesiredMode notification goes out before RefreshModified, so listeners see
                // the new mode first and any IsModified change second.
                if (!object.Equals(this.desiredMode, value))
                {
                    this.desiredMode = value;
                    this.OnPropertyChanged();
                    this.RefreshModified();
                }
            }
        }

        public string DesiredAffinityMask {
            get { return this.desiredAffinityMask; }
            set
            {
                // This check is ordinal, but RefreshModified ignores case. Changing the desired
                // mask from "FF" to "ff" notifies DesiredAffinityMask while IsModified stays as it
                // was.
                if (this.desiredAffinityMask != value)
                {
                    this.desiredAffinityMask = value;
                    this.OnPropertyChanged();
                    this.RefreshModified();
                }
            }
        }

        public int DesiredPriority {
            get { return this.desiredPriority; }
            set
            {
                // Any different number counts as a change, with no range check: -1 is accepted and
                // compared like any other value.
                if (this.desiredPriority != value)
                {
                    this.desiredPriority = value;
                    this.OnPropertyChanged();
                    this.RefreshModified();
                }
            }
        }

        /// <summary>
        /// The setter is private, and RefreshModified is the only code here that writes it.
        /// </summary>
        public bool IsModified {
            get { return this.isModified; }
            private set
            {
                if (this.isModified != value)
                {
                    this.isModified = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public string StatusText { get; }

        public string CurrentAffinitySummary { get; }

        public string AffinitySummary { get; }

        public string PrioritySummary { get; }

        /// <summary>
        /// Modified means any of the three pending values differs from its baseline. Masks compare
        /// ignoring case, and two null masks count as equal. Example: equal modes, masks "0F" and
        /// "0f", and priorities 2 and 2 give false; a desired priority of 3 turns it true.
        /// </summary>
        private void RefreshModified()
        {
            this.IsModified = !object.Equals(this.desiredMode, this.currentMode)
                || !string.Equals(this.desiredAffinityMask, this.currentAffinityMask, StringComparison.OrdinalIgnoreCase)
                || this.desiredPriority != this.currentPriority;
        }

        /// <summary>
        /// An immutable value that bundles the three edit permissions with a reason string, in
        /// parallel with IsModeChangeAllowed, IsAffinityEditable, IsPriorityEditable and
        /// RestrictionReason.
        /// </summary>
        private readonly struct DeviceFlags
        {
            private readonly bool canChangeMode;
            private readonly bool canEditAffinity;
            private readonly bool canEditPriority;
            private readonly string reason;
        }
    }
}
