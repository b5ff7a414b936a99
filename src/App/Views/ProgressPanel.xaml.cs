/*
 * User control that implements IRefreshable2 and keeps a RecommendationViewModel fixed at
 * construction.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed partial class ProgressPanel : UserControl, IRefreshable2 {
    private readonly RecommendationViewModel viewModel;

    public ProgressPanel()
    {
        InitializeComponent();
    }
}
