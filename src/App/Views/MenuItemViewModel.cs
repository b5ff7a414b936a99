/*
 * Wraps a MenuDescriptor so a menu can bind to it, and links items into a tree through a settable
 * Parent and a Children collection. The display properties read straight from the descriptor on
 * each get, so nothing is cached here and none of them raises a change notification; only Parent
 * notifies. The descriptor is fixed at construction, so an item can show a different entry only by
 * being replaced with a new view model.
 */
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

namespace App.Views
{
    public sealed class MenuItemViewModel : ObservableModel
    {
        /// <summary>
        /// Source of every displayed value. The constructor stores it as passed. The getters from
        /// ShowsSubmenuIndicator down test it for null and fall back to false or null. Title,
        /// DisplayTitle and HasChildren read it without a check.
        /// </summary>
        private readonly MenuDescriptor descriptor;

        /// <summary>
        /// Back-reference to the containing item; it stays null until assigned through Parent.
        /// </summary>
        private MenuItemViewModel? parent;

        /// <summary>
        /// Created once and exposed as is, so bindings to Children stay attached while callers add
        /// or remove items in it.
        /// </summary>
        private readonly ObservableCollection<MenuItemViewModel> children = new ObservableCollection<MenuItemViewModel>();

        public MenuItemViewModel(MenuDescriptor descriptor)
        {
            this.descriptor = descriptor;
        }

        public MenuDescriptor Descriptor => this.descriptor;

        /// <summary>
        /// The setter compares with != and raises PropertyChanged only when the value differs, so
        /// assigning the same parent twice notifies once.
        /// </summary>
        public MenuItemViewModel? Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                if (this.parent != value)
                {
                    this.parent = value;
                    this.OnPropertyChanged("Parent");
                }
            }
        }

        public ObservableCollection<MenuItemViewModel> Children => this.children;

        public string Title
        {
            get
            {
                return this.descriptor.Title;
            }
        }

        public string DisplayTitle
        {
            get
            {
                return this.descriptor.DisplayTitle;
            }
        }

        /// <summary>
        /// Comes from the descriptor, not from Children.Count, so it can be true while the Children
        /// collection is still empty.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                return this.descriptor.HasChildren;
            }
        }

        public bool ShowsSubmenuIndicator
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.ShowsSubmenuIndicator;
                }
                return false;
            }
        }

        public bool IsSeparator
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.IsSeparator;
                }
                return false;
            }
        }

        public bool IsCommandBar
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.IsCommandBar;
                }
                return false;
            }
        }

        public bool HasShortcut
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.HasShortcut;
                }
                return false;
            }
        }

        /// <summary>
        /// Yields null when there is no descriptor. The null-forgiving operator only silences the
        /// nullable warning, so bound text sees null rather than an empty string. MenuMetaText,
        /// Subtitle and BadgeText follow the same rule.
        /// </summary>
        public string ShortcutText
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.ShortcutText;
                }
                return null!;
            }
        }

        public bool IsDimmed
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.IsDimmed;
                }
                return false;
            }
        }

        public string MenuMetaText
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.MenuMetaText;
                }
                return null!;
            }
        }

        public string Subtitle
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.Subtitle;
                }
                return null!;
            }
        }

        public string BadgeText
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.BadgeText;
                }
                return null!;
            }
        }

        public bool HasIcon
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor != null)
                {
                    return descriptor.HasIcon;
                }
                return false;
            }
        }

        public BitmapSource? IconSource
        {
            get
            {
                MenuDescriptor descriptor = this.descriptor;
                if (descriptor == null)
                {
                    return null;
                }
                return descriptor.IconSource;
            }
        }
    }
}
