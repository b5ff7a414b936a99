/*
 * Source item holding a SnapshotKind type, a name and a state, serialized under the single-letter
 * keys T, N and S.
 */
using System;

internal sealed partial class SourceItem
{
    private App.Views.SnapshotKind type;
    private string name;
    private string state;

    [SerializedName("T")]
    public App.Views.SnapshotKind Type { get; set; }

    [SerializedName("N")]
    public string Name { get; set; }

    [SerializedName("S")]
    public string State { get; set; }
}
