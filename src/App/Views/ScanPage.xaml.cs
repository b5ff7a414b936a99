/*
 * Scan page holding a dispatcher timer, a current path and a public profile editor view model.
 */
using System.Windows.Controls;
using System.Windows.Threading;

namespace App.Views
{
    public sealed partial class ScanPage : Page
    {
        private readonly DispatcherTimer _timer;
        private string _currentPath;
        public ProfileEditorViewModel ViewModel;
    }
}
