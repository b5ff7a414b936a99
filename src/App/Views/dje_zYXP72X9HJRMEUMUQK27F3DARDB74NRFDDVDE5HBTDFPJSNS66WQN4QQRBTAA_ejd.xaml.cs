/*
 * Declares a WPF page that exposes run, stop, reset and export buttons, an auto-refresh check box,
 * a results list and an items host as internal fields.
 */
namespace App.Views;

using System.Windows.Controls;

public sealed class DiagnosticsPage2 : Page
{
    internal Button RunButton;

    internal Button StopButton;

    internal Button ResetButton;

    internal Button ExportButton;

    internal CheckBox AutoRefreshCheckBox;

    internal ItemListControl ResultsView;

    internal ItemsControl ItemsHost;
}
