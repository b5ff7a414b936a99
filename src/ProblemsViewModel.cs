using System.Collections.ObjectModel;
using System.Windows.Media;
using Material.Icons;

internal sealed class ProblemsViewModel : ObservableModel
{
    public ObservableCollection<CategoryItem> Categories { get; }

    public string SelectedCategoryKey { get; set; }

    public RelayCommand UpdateCommand { get; }

    public string StatusText { get; set; }

    public SolidColorBrush StatusColor { get; set; }

    public double StatusOpacity { get; set; }

    public ObservableCollection<ProblemItem> ProblemsAll { get; set; }

    public string Search { get; set; }

    public bool IsAll { get; set; }

    public bool IsPossible { get; set; }

    internal sealed class CategoryItem : ObservableModel
    {
        public string Key { get; }

        public string DisplayName { get; }

        public MaterialIconKind Icon { get; }

        public bool IsSelected { get; set; }
    }
}
