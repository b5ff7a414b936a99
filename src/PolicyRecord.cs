/// <summary>
/// Policy record with three category strings and two opt-out flags. Each property is tagged with a
/// dotted key name for serialization.
/// </summary>
public sealed class PolicyRecord
{
    private string categoryFirst;
    private string categorySecond;
    private string categoryThird;
    private bool optOutBackupRestore;
    private bool optOutRemovableMedia;

    [SerializedName("category.first")]
    public string CategoryFirst { get; set; }

    [SerializedName("category.second")]
    public string CategorySecond { get; set; }

    [SerializedName("category.third")]
    public string CategoryThird { get; set; }

    [SerializedName("optOut.backupRestore")]
    public bool OptOutBackupRestore { get; set; }

    /// <summary>
    /// The key is spelled removeableMedia, unlike the property name, so the data must use that
    /// exact spelling.
    /// </summary>
    [SerializedName("optOut.removeableMedia")]
    public bool OptOutRemovableMedia { get; set; }
}
