/*
 * Models one checkable entry with a name, description, icon, checked flag and a list of
 * NameValuePair2 entries, on ObservableModel.
 */
using System.Collections.Generic;
using Material.Icons;

public sealed class CVarToggleItem : ObservableModel
{
    private FileDocument document;

    public bool isDefault;

    public string Name { get; set; }

    public string Description { get; }

    public bool IsChecked { get; set; }

    public List<NameValuePair2> CVars { get; set; }

    public MaterialIconKind Icon { get; set; }
}
