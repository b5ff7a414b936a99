/*
 * Describes where one control sits in the processor's core layout, and its values can be set only
 * through object initializers. Each location value is nullable. Any of the normalized core index,
 * CCD index, core-within-CCD and SMU core selector can therefore be absent while the others are
 * known.
 */
using System;

internal sealed class CoreTopologyInfo
{
    private readonly ControlId _control;
    private readonly ControlSet _family;
    private readonly int? _normalizedCoreIndex;
    private readonly int? _ccdIndex;
    private readonly int? _coreWithinCcd;
    private readonly int? _smuCoreSelector;
    /// <summary>
    /// Margin is a plain int, so it is zero when an initializer leaves it out.
    /// </summary>
    private readonly int _margin;
    private readonly string _source;
    /// <summary>
    /// SessionId is Guid.Empty when an initializer leaves it out.
    /// </summary>
    private readonly Guid _sessionId;

    public ControlId Control
    {
        get => _control;
        init => _control = value;
    }

    public ControlSet Family
    {
        get => _family;
        init => _family = value;
    }

    public int? NormalizedCoreIndex
    {
        get => _normalizedCoreIndex;
        init => _normalizedCoreIndex = value;
    }

    public int? CcdIndex
    {
        get => _ccdIndex;
        init => _ccdIndex = value;
    }

    public int? CoreWithinCcd
    {
        get => _coreWithinCcd;
        init => _coreWithinCcd = value;
    }

    public int? SmuCoreSelector
    {
        get => _smuCoreSelector;
        init => _smuCoreSelector = value;
    }

    public int Margin
    {
        get => _margin;
        init => _margin = value;
    }

    public string Source
    {
        get => _source;
        init => _source = value;
    }

    public Guid SessionId
    {
        get => _sessionId;
        init => _sessionId = value;
    }
}
