using System;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class StorePage : Page
    {
        private static readonly Lazy<AppListViewModel> LazyViewModel = new Lazy<AppListViewModel>(() => new AppListViewModel());
        private readonly AppListViewModel _viewModel;

        public StorePage()
        {
            InitializeComponent();
            _viewModel = LazyViewModel.Value;
            DataContext = _viewModel;
        }
    }
}
