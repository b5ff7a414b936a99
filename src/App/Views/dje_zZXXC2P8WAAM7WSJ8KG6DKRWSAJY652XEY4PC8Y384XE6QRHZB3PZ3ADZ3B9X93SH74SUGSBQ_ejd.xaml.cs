/*
 * Declares a user control that holds a settings snapshot and exposes backup and restore check
 * boxes and a grid.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed class BackupRestorePanel : UserControl
{
    private SettingsSnapshot settingsSnapshot;

    internal CheckBox BackupCheckBox;

    internal Grid LayoutGrid;

    internal CheckBox RestoreCheckBox;
}
