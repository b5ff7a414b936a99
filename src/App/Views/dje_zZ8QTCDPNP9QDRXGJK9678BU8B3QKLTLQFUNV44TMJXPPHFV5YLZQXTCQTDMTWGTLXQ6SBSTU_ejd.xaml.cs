/*
 * Declares a user control that holds a private selected path and exposes an enabled check box.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed class PathSettingsPanel : UserControl
{
    private string selectedPath;

    internal CheckBox EnabledCheckBox;
}
