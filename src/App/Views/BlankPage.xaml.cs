namespace App.Views;

using System.Windows.Controls;

public sealed partial class BlankPage : Page {
    public BlankPage()
    {
        InitializeComponent();
    }
}
