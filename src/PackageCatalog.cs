/*
 * Holds the state of a package catalog in private fields: keys, source, feed, channels, index,
 * timestamps, version, fingerprint, several report writers and lookup tables. Name is the only
 * public member.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;

internal sealed class PackageCatalog
{
    /// <summary>
    /// Key of this catalog; _parentKey holds a second key of the same type.
    /// </summary>
    private PropertyKey _key;
    private OutputWriter _output;
    private CatalogSource _source;
    private string _id;
    private CatalogFeed _feed;
    private PropertyKey _parentKey;
    /// <summary>
    /// Creation time; _modified holds the other timestamp, and both keep their UTC offset.
    /// </summary>
    private DateTimeOffset _created;
    private ReportWriter _report;
    private ReportWriter _summary;
    private CatalogChannel _channel;
    private Fingerprint _fingerprint;
    private uint _version;
    private ReportWriter _headerWriter;
    private ReportWriter _bodyWriter;
    private ReportWriter _footerWriter;
    private ReportWriter _detailWriter;
    private CatalogChannel _backupChannel;
    private CatalogOptions _options;
    private CatalogIndex _index;
    private DateTimeOffset _modified;
    private bool _isLoaded;
    /// <summary>
    /// Four maps keyed by CompactId, followed by two keyed by string.
    /// </summary>
    private IReadOnlyDictionary<CompactId, OperationContext> _contexts;
    private IReadOnlyDictionary<CompactId, ValueToken> _tokens;
    private IReadOnlyDictionary<CompactId, OutputWriter> _outputs;
    private IReadOnlyDictionary<string, string> _properties;
    private IReadOnlyDictionary<string, string> _aliases;
    /// <summary>
    /// Four shared tokens, with one instance for all catalogs.
    /// </summary>
    private static readonly ValueToken EmptyToken;
    private static readonly ValueToken DefaultToken;
    private static readonly ValueToken StartToken;
    private static readonly ValueToken EndToken;

    public string Name { get; set; }
}
