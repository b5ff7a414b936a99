/*
 * App list page whose view model is shared by all instances and whose box filters the apps by
 * display name.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace App.Views
{
    public sealed partial class StorePage : Page
    {
        /// <summary>
        /// Static Lazy: the first page creates the view model and every later page reuses it.
        /// </summary>
        private static readonly Lazy<AppListViewModel> LazyViewModel = new Lazy<AppListViewModel>(() => new AppListViewModel());
        private readonly AppListViewModel _viewModel;

        public StorePage()
        {
            InitializeComponent();
            _viewModel = LazyViewModel.Value;
            DataContext = _viewModel;
        }

        private void FilterBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Case-insensitive substring match on the trimmed text. For example, " edit " matches
            // "TextEditor", and blank text matches every row. Each change replaces the filter on
            // the collection's default view, which every binding to that collection shares. Items
            // must be InstalledAppRow.
            CollectionViewSource.GetDefaultView(_viewModel.Apps).Filter = item
                => ((InstalledAppRow)item).DisplayName.Contains(FilterBox.Text.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
