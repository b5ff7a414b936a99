/*
 * User control implementing IRefreshable2 over two option checkboxes, with an isUpdating flag.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed partial class OptionsPanel: UserControl, IRefreshable2 {
    private bool isUpdating;

    public OptionsPanel()
    {
        InitializeComponent();
    }
}
