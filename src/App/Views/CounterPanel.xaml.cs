/*
 * User control that keeps an IssuesViewModel and a running int count.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed partial class CounterPanel : UserControl
{
    private readonly IssuesViewModel viewModel;
    private int count;

    public CounterPanel()
    {
        InitializeComponent();
        viewModel = new IssuesViewModel();
        DataContext = viewModel;
        viewModel.RefreshCommand.Execute(null);
    }
}
