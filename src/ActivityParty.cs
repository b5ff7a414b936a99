/*
 * Describes a party by id, size counts and privacy, with SerializedName keys on ID, Privacy and a
 * private Size array.
 */
using System;

[Serializable]
public sealed partial class ActivityParty
{
    private string id;
    private int currentSize;
    private int maxSize;
    private PartyPrivacy privacy;

    [SerializedName("id", MemberSerialization = AccessLevel.Ignore)]
    public string ID { get { return id; } set { id = value; } }

    [IgnoreOnSend]
    public int CurrentSize { get { return currentSize; } set { currentSize = value; } }

    [IgnoreOnSend]
    public int MaxSize { get { return maxSize; } set { maxSize = value; } }

    /// <summary>
    /// Privacy is the only member here that uses AccessLevel.Include and sets ObjectCreation; the
    /// other tagged members use AccessLevel.Ignore.
    /// </summary>
    [SerializedName("privacy", MemberSerialization = AccessLevel.Include, ObjectCreation = PrivacyFormat.Include)]
    public PartyPrivacy Privacy { get { return privacy; } set { privacy = value; } }

    [SerializedName("size", MemberSerialization = AccessLevel.Ignore)]
    private int[] Size { get; set; }
}
