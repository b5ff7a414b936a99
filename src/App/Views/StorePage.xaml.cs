using System;
using System.Windows.Controls;

namespace App.Views
{
    public sealed partial class StorePage : Page
    {
        private static readonly Lazy<StoreViewModel> LazyViewModel;
        private readonly StoreViewModel _viewModel;
    }
}
