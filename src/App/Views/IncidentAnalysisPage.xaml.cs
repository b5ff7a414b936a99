/*
 * Page that keeps one IncidentAnalysisViewModel, assigned only at construction.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed partial class IncidentAnalysisPage : Page {
    private readonly IncidentAnalysisViewModel viewModel;

    public IncidentAnalysisPage()
    {
        InitializeComponent();
    }
}
