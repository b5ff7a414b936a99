namespace App.Views;

using System.Windows.Controls;

public sealed partial class HighlightPanel: UserControl {
    public HighlightPanel()
    {
        InitializeComponent();
    }
}
