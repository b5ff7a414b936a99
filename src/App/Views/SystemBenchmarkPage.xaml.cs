namespace App.Views;

using System.Windows.Controls;

/// <summary>
/// The system benchmark's page: its steps, its runs and their comparison.
/// </summary>
public sealed partial class SystemBenchmarkPage : Page
{
    public SystemBenchmarkPage()
    {
        InitializeComponent();
        DataContext = new global::BenchmarkViewModel2();
    }
}
