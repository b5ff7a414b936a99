/*
 * A category tree node with a section key, name, icon key, count, header and difference flags, an
 * expansion state and value cells. Its auto-properties only store values.
 */
using System.Collections.ObjectModel;

internal sealed class CategoryNode : ObservableModel
{
    public string SectionKey
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    public string IconKey
    {
        get;
        set;
    }

    public int Count
    {
        get;
        set;
    }
    public bool IsHeader { get; set; }

    public bool HasDifference { get; set; }

    /// <summary>
    /// The collection expression gives each node its own empty collection, and the get-only
    /// property means it is never replaced.
    /// </summary>
    public ObservableCollection<SettingValueCell> Values { get; } = [];

    public bool IsExpanded
    {
        get;
        set;
    } = false;
}
