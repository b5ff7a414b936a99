namespace App.Views;

using System.Windows.Controls;

/// <summary>
/// The CPU/GPU bottleneck estimate's page.
/// </summary>
public sealed partial class BottleneckPage : Page
{
    public BottleneckPage()
    {
        InitializeComponent();
        DataContext = new global::BottleneckViewModel();
    }
}
