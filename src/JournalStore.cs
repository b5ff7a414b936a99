using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// The journal of benchmark submissions: one record a run (its submission id, status and last
/// attempt), kept as JSON in the program's folder.
/// </summary>
internal sealed class JournalStore
{
    private static readonly object Gate = new();
    private readonly string LogPath;

    public JournalStore() : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program", "benchmark-submissions.json"))
    {
    }

    internal JournalStore(string logPath)
    {
        this.LogPath = logPath;
    }

    public List<BenchmarkSubmissionRecord> Load()
    {
        lock (Gate)
        {
            return (File.Exists(this.LogPath) ? JsonConvert.DeserializeObject<JournalEnvelope>(File.ReadAllText(this.LogPath), SerializedNameContractResolver.Settings)?.Records : null) ?? new List<BenchmarkSubmissionRecord>();
        }
    }

    /// <summary>
    /// Keeps the record in place of the one of the same run.
    /// </summary>
    public void Save(BenchmarkSubmissionRecord record)
    {
        lock (Gate)
        {
            List<BenchmarkSubmissionRecord> records = Load();
            records.RemoveAll(x => x.RunId == record.RunId);
            records.Add(record);
            Directory.CreateDirectory(Path.GetDirectoryName(this.LogPath));
            File.WriteAllText(this.LogPath, JsonConvert.SerializeObject(new JournalEnvelope { Version = 1, Records = records }, Formatting.Indented, SerializedNameContractResolver.Settings));
        }
    }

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
