using System.Windows.Controls;

namespace App.Views
{
    /// <summary>
    /// The page of firmware setting recommendations (RecommendationsViewModel).
    /// </summary>
    public sealed partial class RecommendationsPage : Page
    {
        public RecommendationsPage()
        {
            InitializeComponent();
            DataContext = new RecommendationsViewModel();
        }
    }
}
