/*
 * Immutable recommendation result with a margin, target dimensions and a reason, all set only by
 * object initializers.
 */
using System.Collections.Generic;

internal sealed class Recommendation
{
    private readonly int _margin;
    /// <summary>
    /// The minimum margin and the applicability flag have no accessor, so only this class reads
    /// them.
    /// </summary>
    private readonly int _minimumMargin;
    private readonly IReadOnlyList<Dimensions> _targets;
    private readonly bool _isApplicable;
    private readonly string _reason;

    public int Margin
    {
        get => _margin;
        init => _margin = value;
    }

    public IReadOnlyList<Dimensions> Targets
    {
        get => _targets;
        init => _targets = value;
    }

    public string Reason
    {
        get => _reason;
        init => _reason = value;
    }
}
