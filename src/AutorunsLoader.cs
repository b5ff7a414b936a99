/*
 * Holds static state shared by every caller in the process for loading startup entries and junk
 * file records. That state is a single view model slot with its own lock object, cached lists of
 * junk files and directories, the tasks that produce those lists, and one flag per cleanup area.
 * The nested AutorunsViewModel exposes startup entries through a list collection view. LogRecord
 * describes one entry, and its setters skip writes that leave a value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using App.Views;

internal sealed class AutorunsLoader
{
    /// <summary>
    /// Static, so one slot is shared by all code in the process. syncLock is a private object, so
    /// outside code cannot take the same lock.
    /// </summary>
    private static AutorunsViewModel instance;
    private static readonly object syncLock = new object();
    private static List<LogRecord> junkFiles;
    private static List<LogRecord> junkDirectories;
    /// <summary>
    /// The producing tasks are kept apart from the result lists, so a list and its task are
    /// separate pieces of state.
    /// </summary>
    private static Task<List<LogRecord>> filesTask;
    private static Task<List<LogRecord>> directoriesTask;
    /// <summary>
    /// Static flags start false and persist for the process, independent of any view model
    /// instance.
    /// </summary>
    private static bool isRegistryClean;
    private static bool isUwpClean;
    private static bool isDevicesClean;
    private static bool isFilesClean;

    public sealed class AutorunsViewModel : ObservableModel
    {
        private readonly ConfigStore configStore;
        /// <summary>
        /// Nullable, so having no selected kind is distinct from every ArtifactKind value.
        /// </summary>
        private ArtifactKind? selectedKind;
        private readonly ObservableCollection<StartupEntry> allAutoruns;
        /// <summary>
        /// Readonly and returned directly, so sorting or filtering set on this view persists for
        /// the view model's lifetime.
        /// </summary>
        private readonly ListCollectionView autorunsView;

        public ObservableCollection<StartupEntry> AllAutoruns => allAutoruns;
        public ListCollectionView AutorunsView => autorunsView;
        public double AnimationOpacity { get; }
        public Visibility AnimationVisibility { get; }
        public double MainOpacity { get; }
    }

    /// <summary>
    /// The explicit values 0 to 4 keep each member's number fixed if members are reordered, which
    /// matters wherever the category is stored or compared as an integer.
    /// </summary>
    public enum AutorunCategory
    {
        File = 0,
        Registry = 1,
        Appx = 2,
        Task = 3,
        Service = 4,
    }

    /// <summary>
    /// A plain class rather than an ObservableModel. Each setter only stores the value, and returns
    /// early when the new value equals the old one.
    /// </summary>
    public sealed class LogRecord
    {
        private AutorunCategory category;
        private ArtifactKind type;
        private string name;
        private string arPath;
        private string description;
        private string runs;
        private string iconSource;
        private bool? status;
        private bool isChecked;

        public ArtifactKind Type
        {
            get => type;
            set
            {
                if (type == value)
                {
                    return;
                }

                type = value;
            }
        }

        public string Name
        {
            get => name;
            set
            {
                // Ordinal comparison is case-sensitive, so "App" and "app" differ and the new
                // value is stored. Two nulls compare equal and are skipped.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
            }
        }

        public string ARPath
        {
            get => arPath;
            set
            {
                if (string.Equals(arPath, value, StringComparison.Ordinal))
                {
                    return;
                }

                arPath = value;
            }
        }

        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, StringComparison.Ordinal))
                {
                    return;
                }

                description = value;
            }
        }

        public string Runs
        {
            get => runs;
            set
            {
                if (string.Equals(runs, value, StringComparison.Ordinal))
                {
                    return;
                }

                runs = value;
            }
        }

        public string IconSource
        {
            get => iconSource;
            set
            {
                if (string.Equals(iconSource, value, StringComparison.Ordinal))
                {
                    return;
                }

                iconSource = value;
            }
        }

        public bool? Status
        {
            get => status;
            set
            {
                // Nullable equality treats null and false as different, so moving from null to
                // false is stored, while null to null is skipped.
                if (status == value)
                {
                    return;
                }

                status = value;
            }
        }
    }
}
