/// <summary>
/// Holds one question's minimum, maximum, step and bit width with a has-flag for each, plus
/// read-only, hidden, suppressed and grayed-out states and details; only Error is exposed.
/// </summary>
internal sealed class ValidationError2
{
    private readonly string _questionId;
    private readonly int? _minimum;
    private readonly int? _maximum;
    private readonly int? _step;
    private readonly int? _widthBits;
    private readonly bool? _hasMinimum;
    private readonly bool? _hasMaximum;
    private readonly bool? _hasStep;
    private readonly bool? _hasWidth;
    private readonly bool? _isReadOnly;
    private readonly bool? _isHidden;
    private readonly bool? _isSuppressed;
    private readonly bool? _isGrayedOut;
    private readonly string _details;

    public string Error { get; init; }
}
