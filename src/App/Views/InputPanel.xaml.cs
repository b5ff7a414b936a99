namespace App.Views;

using System.Windows.Controls;

public sealed partial class InputPanel : UserControl
{
    public InputPanel()
    {
        InitializeComponent();
    }
}
