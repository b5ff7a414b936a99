namespace App.Views;

using System.Windows.Controls;

public sealed partial class NavigationPage : Page {
    public NavigationPage()
    {
        InitializeComponent();
        DataContext = new NavigationItem(string.Empty);
    }
}
