using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The graphics driver profile editor: its profiles, their settings and the profile commands.
    /// </summary>
    public sealed partial class UserProfilePage : Page
    {
        public UserProfilePage()
        {
            InitializeComponent();
            UserProfile viewModel = new UserProfile();
            DataContext = viewModel;
            Loaded += (_, _) => viewModel.RefreshCommand.Execute(null);
        }
    }
}
