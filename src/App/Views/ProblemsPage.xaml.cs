namespace App.Views;

using System.Windows.Controls;

/// <summary>
/// The checks of this machine with their fixes (ProblemsViewModel).
/// </summary>
public sealed partial class ProblemsPage : Page
{
    private readonly ProblemsViewModel viewModel;

    public ProblemsPage()
    {
        InitializeComponent();
        viewModel = new ProblemsViewModel();
        DataContext = viewModel;
    }
}
