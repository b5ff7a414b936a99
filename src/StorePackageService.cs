/*
 * Holds the state of a package catalog service. It keeps two caches keyed by string, one of
 * product documents and one of download entry lists, each with its own expiry map. It also keeps a
 * semaphore per key, and version and search-id values that are filled in later.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

public sealed partial class StorePackageService : IPackageCatalog
{
    #region Fields

    private readonly IPackageStore _packageStore;
    private readonly object _syncRoot;

    private readonly ConcurrentDictionary<string, ProductDocument> _versionCheckCache;
    private readonly ConcurrentDictionary<string, IList<ProcessInfo2>> _downloadUrlCache;

    /// <summary>
    /// Expiry times live in separate maps from the cached values, so storing an entry and its
    /// expiry are two separate writes.
    /// </summary>
    private readonly ConcurrentDictionary<string, DateTime> _versionCacheExpiry;
    private readonly ConcurrentDictionary<string, DateTime> _downloadUrlCacheExpiry;

    private readonly ConcurrentDictionary<string, SemaphoreSlim> _perBigIdSemaphores;

    private static readonly TimeSpan VersionCacheTtl;
    private static readonly TimeSpan DownloadUrlCacheTtl;

    private static readonly Lazy<Version> _appVersion;

    private HttpApiClient _defaultProvider;
    private string _productSearchIdCache;

    public StoreOptions Options { get; }
    #endregion


    /// <summary>
    /// Pairs a product with the UTC time it was checked, serialized as checkedUtc and product.
    /// </summary>
    private sealed class CachedProductEntry
    {
        [SerializedName("checkedUtc")]
        public DateTime CheckedUtc { get; set; }

        [SerializedName("product")]
        public ProductDocument Product { get; set; }
    }
}
