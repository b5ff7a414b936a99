namespace App.Views;

using System.Windows.Controls;

public sealed partial class ToolsPage : Page {
    public ToolsPage()
    {
        InitializeComponent();
    }
}
