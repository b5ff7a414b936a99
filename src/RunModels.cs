/*
 * Immutable run data types built on readonly fields, where each class exposes only some of its
 * fields through properties. The init accessors let object initializers set Reason, ExecutablePath
 * and Key, because readonly fields may be assigned inside init.
 */
using System.Collections.Generic;

internal sealed class FailureReason
{
    private readonly int _code;
    private readonly int _stage;
    private readonly int _attempt;
    private readonly int? _lowerBound;
    private readonly int? _upperBound;
    private readonly string _reason;

    public string Reason
    {
        get => _reason;
        init => _reason = value;
    }
}

internal sealed class ExecutableLaunchInfo
{
    private readonly CpuTuningProfile _profile;
    private readonly ProbeSnapshot _snapshot;
    private readonly SectionedList _sections;
    private readonly bool _enabled;
    private readonly string _executablePath;
    private readonly string _arguments;

    public string ExecutablePath
    {
        get => _executablePath;
        init => _executablePath = value;
    }
}

internal sealed class ReportSection2
{
    private readonly string _key;
    private readonly string _title;
    private readonly string _summary;
    private readonly IReadOnlyList<ServerInfo> _rows;
    private readonly int _order;

    public string Key
    {
        get => _key;
        init => _key = value;
    }

    /// <summary>
    /// Title, Summary and Rows have no init accessor, so object initializers cannot set them, and
    /// each returns its field as stored.
    /// </summary>
    public string Title => _title;

    public string Summary => _summary;

    public IReadOnlyList<ServerInfo> Rows => _rows;
}
