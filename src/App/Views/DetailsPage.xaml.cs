namespace App.Views;

using System.Windows.Controls;

public sealed partial class DetailsPage: Page {
    public DetailsPage()
    {
        InitializeComponent();
    }
}
