namespace App.Views;

using System.Linq;
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// The startup entries (AutorunsLoader's view model): on or off, delete, move to a scheduled task.
/// </summary>
public sealed partial class AutorunsPage : Page
{
    private readonly AutorunsLoader.AutorunsViewModel viewModel;

    public AutorunsPage()
    {
        InitializeComponent();
        DataContext = viewModel = AutorunsLoader.Instance;
    }

    /// <summary>
    /// Writes every entry's pending change; a deleted entry leaves the list.
    /// </summary>
    private void ApplyButton_Click(object sender, RoutedEventArgs e)
    {
        foreach (StartupEntry entry in viewModel.AllAutoruns.Where(entry => entry.HasChanges || entry.ToDelete).ToList())
        {
            if (entry.Apply() && entry.ToDelete)
            {
                viewModel.AllAutoruns.Remove(entry);
            }
        }
    }
}
