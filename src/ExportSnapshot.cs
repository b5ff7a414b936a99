/// <summary>
/// Bundles an exported text and its hash with the board and tool it came from, a provider id,
/// catalog and interpretation fingerprints, and the list of binary patch entries it touched. The
/// nested key repeats the hash, both fingerprints and the touched entries.
/// </summary>
internal sealed class ExportSnapshot
{
    private string exportText;
    private string exportHash;
    private HardwareInfo board;
    private ToolManifestEntry tool;
    private string providerId;
    private string catalogFingerprint;
    private string interpretationFingerprint;
    private System.Collections.Generic.List<BinaryPatchEntry> touchedFields;
    public string ExportText { get; set; }
    public string ExportHash { get; set; }
    public HardwareInfo Board { get; set; }
    public ToolManifestEntry Tool { get; set; }
    public string ProviderId { get; set; }
    public string CatalogFingerprint { get; set; }
    public string InterpretationFingerprint { get; set; }
    public System.Collections.Generic.List<BinaryPatchEntry> TouchedFields { get; set; }

    /// <summary>
    /// Private, so it can only be built inside ExportSnapshot, and it leaves out the text, board,
    /// tool and provider of the outer snapshot.
    /// </summary>
    private sealed class SnapshotKey
    {
        private string exportHash;
        private string catalogFingerprint;
        private string interpretationFingerprint;
        private System.Collections.Generic.List<BinaryPatchEntry> touchedFields;
        public string ExportHash { get; set; }
        public string CatalogFingerprint { get; set; }
        public string InterpretationFingerprint { get; set; }
        public System.Collections.Generic.List<BinaryPatchEntry> TouchedFields { get; set; }
    }
}
