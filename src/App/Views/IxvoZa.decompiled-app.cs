namespace App.Views;

using System.Windows.Controls;

public sealed partial class ConfirmationPage : Page
{
    public ConfirmationPage()
    {
        InitializeComponent();
    }
}
