/*
 * Holds a store path and a static syncRoot object, and nests the serialized form: a version number
 * and a list of BenchmarkRun records.
 */
using System.Collections.Generic;

internal sealed class ConfigStore3 {
    private static readonly object syncRoot;

    private readonly string path;

    private sealed class RecordStore {
        [SerializedName("version")]
        public int Version { get; set; }

        [SerializedName("records")]
        public List<BenchmarkRun> Records { get; set; }
    }
}
