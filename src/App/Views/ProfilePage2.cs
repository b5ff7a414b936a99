/*
 * Defines a WPF page whose InitializeComponent call loads its markup. It also defines a nested
 * ProfileItem row type that reports each property change so bound controls refresh. The page
 * declares fields for a collection view, for loading and refreshing state, and for the selected
 * item.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace App.Views {
    public sealed partial class ProfilePage2 : Page {
        private ICollectionView profilesView;
        private bool isLoading = false;
        private bool isRefreshing = false;

        private ProfileItem selectedItem;

        public ICollectionView SettingItemsCollectionView { get; private set; }

        /// <summary>
        /// ProfileItem raises PropertyChanged from every setter, even when the new value equals the
        /// old one, so bindings re-read the property on each assignment.
        /// </summary>
        public sealed class ProfileItem : INotifyPropertyChanged {
            private int id;
            private string name;
            private string guid;
            private bool isActive;
            private string status;
            private System.Windows.Media.SolidColorBrush statusColor;
            private double statusOpacity;

            public int ID { get { return id; } set { id = value; OnPropertyChanged(nameof(ID)); } }
            public string Name { get { return name; } set { name = value; OnPropertyChanged(nameof(Name)); } }
            public string Guid { get { return guid; } set { guid = value; OnPropertyChanged(nameof(Guid)); } }
            public bool IsActive { get { return isActive; } set { isActive = value; OnPropertyChanged(nameof(IsActive)); } }
            public string Status { get { return status; } set { status = value; OnPropertyChanged(nameof(Status)); } }
            public System.Windows.Media.SolidColorBrush StatusColor { get { return statusColor; } set { statusColor = value; OnPropertyChanged(nameof(StatusColor)); } }
            public double StatusOpacity { get { return statusOpacity; } set { statusOpacity = value; OnPropertyChanged(nameof(StatusOpacity)); } }

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string propertyName) {
                // When nothing has subscribed, the event is null and the null-conditional call
                // raises nothing, so items built before binding send no notifications.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public ProfilePage2() {
            InitializeComponent();
        }
    }
}
