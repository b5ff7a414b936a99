/// <summary>
/// Privacy choices made up of three category strings and opt-out flags for backup-restore and
/// removable media, each serialized under the dotted key in its attribute.
/// </summary>
public sealed class PrivacySettings
{
    private string firstCategory;
    private string secondCategory;
    private string thirdCategory;
    private bool backupRestoreOptOut;
    private bool removableMediaOptOut;
    [SerializedName("category.first")]
    public string FirstCategory { get; set; }
    [SerializedName("category.second")]
    public string SecondCategory { get; set; }
    [SerializedName("category.third")]
    public string ThirdCategory { get; set; }
    [SerializedName("optOut.backupRestore")]
    public bool BackupRestoreOptOut { get; set; }
    /// <summary>
    /// Serialization uses the key exactly as written, and its spelling differs from the property
    /// name.
    /// </summary>
    [SerializedName("optOut.removeableMedia")]
    public bool RemovableMediaOptOut { get; set; }
}
