namespace App.Views;

using System.Windows.Controls;

public sealed partial class StartupPage : Page {
    public StartupPage()
    {
        InitializeComponent();
    }
}
