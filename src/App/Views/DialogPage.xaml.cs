namespace App.Views;

using System.Windows.Controls;

public sealed partial class DialogPage : Page {
    public DialogPage()
    {
        InitializeComponent();
    }
}
