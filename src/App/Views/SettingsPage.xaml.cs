/*
 * Settings page built on PageBase and bound to its own view model, with paging, filter and
 * category state.
 */
namespace App.Views
{
    public sealed partial class SettingsPage : PageBase
    {
        private SettingsViewModel _viewModel;
        private bool _isLoaded;
        public bool IsAdvanced;
        public int SelectedIndex;
        private int _pageIndex;
        private int _pageCount;
        private string _filter;
        private string _category;
        private string _lastQuery;

        public SettingsPage()
        {
            InitializeComponent();
            // A new view model per page instance, so the settings state is not shared between
            // pages.
            _viewModel = new SettingsViewModel();
            DataContext = _viewModel;
        }
    }
}
