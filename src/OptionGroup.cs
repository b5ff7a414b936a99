/*
 * A named group of OptionItem entries, kept in an observable collection so bound views see
 * changes.
 */
using System.Collections.ObjectModel;

internal sealed class OptionGroup
{
    public string Name { get; }

    public ObservableCollection<OptionItem> Options { get; }
}
