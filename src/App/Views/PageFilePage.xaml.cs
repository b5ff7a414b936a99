using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The page file page (PageFileViewModel).
    /// </summary>
    public sealed partial class PageFilePage : Page
    {
        public PageFilePage()
        {
            InitializeComponent();
            DataContext = new PageFileViewModel();
        }
    }
}
