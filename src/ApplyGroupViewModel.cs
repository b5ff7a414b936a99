/*
 * Groups restorable setting rows under a named header with an icon. It offers a command for the
 * expand toggle, settable expanded and to-apply flags, and a get-only CanApply.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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

    private bool isExpanded;
    private bool toApply;

    public bool IsExpanded { get => isExpanded; set => SetProperty(ref isExpanded, value); }

    public bool ToApply { get => toApply; set => SetProperty(ref toApply, value); }

    public ApplyGroupViewModel(string name, string header, MaterialIconKind icon, IEnumerable<RestorableSetting> rows)
    {
        Name = name;
        Header = header;
        Icon = icon;
        Rows = new ObservableCollection<RestorableSetting>(rows);
        CanApply = Rows.Any(row => row.CanApply);
        ToggleExpandedCommand = new RelayCommand(() => IsExpanded = !IsExpanded);
    }
}
