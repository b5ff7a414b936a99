namespace App.Views;

using System.Windows.Controls;

public sealed partial class ConfirmPage : Page {
    public ConfirmPage()
    {
        InitializeComponent();
    }
}
