/*
 * Package toggle view that creates its own update view model and binds to it.
 */
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class PackageToggleControl : UserControl, IPackageView
    {
        private PackageUpdateViewModel _viewModel;
        private bool _isUpdating;
        private bool _isInitialized;

        public PackageToggleControl()
        {
            InitializeComponent();
            // Each instance gets a fresh view model, so no state is shared between controls.
            _viewModel = new PackageUpdateViewModel();
            DataContext = _viewModel;
        }
    }
}
