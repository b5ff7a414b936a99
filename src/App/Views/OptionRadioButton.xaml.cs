/*
 * RadioButton subclass that carries one isUpdating flag as its only state.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed partial class OptionRadioButton: RadioButton {
    private bool isUpdating;

    public OptionRadioButton()
    {
        InitializeComponent();
    }
}
