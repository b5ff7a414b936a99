using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The page of restore points and settings profiles (SystemRestoreViewModel).
    /// </summary>
    public sealed partial class SystemRestorePage : Page
    {
        public SystemRestorePage()
        {
            InitializeComponent();
            DataContext = new SystemRestoreViewModel();
        }
    }
}
