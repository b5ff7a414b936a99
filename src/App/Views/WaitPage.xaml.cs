namespace App.Views;

using System.Windows.Controls;

public sealed partial class WaitPage : Page {
    public WaitPage()
    {
        InitializeComponent();
    }
}
