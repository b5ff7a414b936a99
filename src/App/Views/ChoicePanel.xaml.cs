namespace App.Views;

public sealed partial class ChoicePanel : System.Windows.Controls.UserControl
{
    public ChoicePanel()
    {
        InitializeComponent();
    }
}
