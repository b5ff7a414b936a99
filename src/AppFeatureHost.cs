/*
 * Keeps one view model in a static field; its only property is a collection of feature items,
 * replaced through the base class's Set.
 */
using System.Collections.ObjectModel;
using System.Security.Cryptography;

public sealed partial class AppFeatureHost
{
    private static AppFeatureViewModel _viewModel;

    public sealed class AppFeatureViewModel : NotifyingModel
    {
        private ObservableCollection<AppFeatureItem> _appFeatureVMs;

        public ObservableCollection<AppFeatureItem> AppFeatureVMs
        {
            get => _appFeatureVMs;
            set => Set(ref _appFeatureVMs, value);
        }
    }
}
