namespace App.Views;

using System.Windows.Controls;

public sealed partial class StatusPanel : UserControl {
    public StatusPanel()
    {
        InitializeComponent();
    }
}
