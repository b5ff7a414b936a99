using System.Collections.Generic;

internal sealed class JournalStore
{
    private static readonly object Gate = new();
    private readonly string LogPath;

    private sealed class JournalEnvelope
    {
        private int _Version;
        private List<BenchmarkSubmissionRecord> _Records;

        [SerializedName("version")]
        public int Version { get => this._Version; set => this._Version = value; }

        [SerializedName("records")]
        public List<BenchmarkSubmissionRecord> Records { get => this._Records; set => this._Records = value; }
    }
}
