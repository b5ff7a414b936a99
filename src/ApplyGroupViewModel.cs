/*
 * Groups restorable setting rows under a named header with an icon. It offers a command for the
 * expand toggle, settable expanded and to-apply flags, and a get-only CanApply.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Material.Icons;

internal sealed class ApplyGroupViewModel : ObservableModel
{
    public string Name { get; }

    public string Header { get; }

    public MaterialIconKind Icon { get; }

    public ObservableCollection<RestorableSetting> Rows { get; }

    public bool CanApply { get; }

    public ICommand ToggleExpandedCommand { get; }

    public bool IsExpanded { get; set; }

    public bool ToApply { get; set; }
}
