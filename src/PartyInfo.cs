/*
 * Describes a party through its id, privacy and size, and uses attributes to control which members
 * are serialized and how.
 */
using System;

[Serializable]
public sealed partial class PartyInfo
{
    [SerializedName("id", Precision = EntrySource.Ignore)]
    public string? ID { get; set; }

    [Computed]
    public int CurrentSize { get; set; }

    [Computed]
    public int MaxSize { get; set; }

    [SerializedName("privacy", Precision = EntrySource.Include, Format = ValueFormat.Include)]
    public PartyPrivacy Privacy { get; set; }

    /// <summary>
    /// Size is private and serialized as "size". CurrentSize and MaxSize are marked Computed
    /// instead.
    /// </summary>
    [SerializedName("size", Precision = EntrySource.Ignore)]
    private int[] Size { get; set; }
}
