/// <summary>
/// Keeps three string-keyed caches of server responses, one each for search responses, report
/// envelopes and ranking payloads. Every entry type derives from the shared base, so each stored
/// response carries an integer version and a UTC storage time next to it. The three entry kinds
/// differ only in the type of their response, which is serialized under "response" beside "version"
/// and "stored_utc".
/// </summary>
internal sealed class CacheStore
{
    /// <summary>
    /// Static, so one timeout value applies to every store instance.
    /// </summary>
    internal static readonly System.TimeSpan CacheTimeout;
    /// <summary>
    /// Static, so a single object is shared by all instances rather than one per store.
    /// </summary>
    private static readonly object syncRoot;
    private readonly string cacheDirectory;
    /// <summary>
    /// Maps each key to an entry holding a search response.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, CacheStore.PrimaryCacheEntry> primaryEntries;
    /// <summary>
    /// Maps each key to an entry holding a report envelope.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, CacheStore.SecondaryCacheEntry> secondaryEntries;
    /// <summary>
    /// Maps each key to an entry holding a ranking payload.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, CacheStore.TertiaryCacheEntry> tertiaryEntries;

    private sealed class PrimaryCacheEntry : CacheStore.CacheEntryBase
    {
        private SearchResponse response;
        /// <summary>
        /// Gets or sets the response.  
        /// </summary>
        [SerializedName("response")]
        public SearchResponse Response { get; set; }
    }

    /// <summary>
    /// Abstract, so it is only ever created as one of the three response-carrying subclasses.
    /// </summary>
    private abstract class CacheEntryBase
    {
        private int version;
        private System.DateTime storedUtc;
        /// <summary>
        /// Gets the version value.  
        /// </summary>
        [SerializedName("version")]
        public int Version { get; set; }
        /// <summary>
        /// Gets the stored_utc value.  
        /// </summary>
        [SerializedName("stored_utc")]
        public System.DateTime StoredUtc { get; set; }
    }

    private sealed class TertiaryCacheEntry : CacheStore.CacheEntryBase
    {
        private RankingPayload response;
        /// <summary>
        /// Gets or sets the response.  
        /// </summary>
        [SerializedName("response")]
        public RankingPayload Response { get; set; }
    }

    private sealed class SecondaryCacheEntry : CacheStore.CacheEntryBase
    {
        private ReportEnvelope response;
        /// <summary>
        /// Gets or sets the response.  
        /// </summary>
        [SerializedName("response")]
        public ReportEnvelope Response { get; set; }
    }
}
