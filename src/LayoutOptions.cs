/// <summary>
/// Layout options whose Margin is 52 unless set during initialization; other placement fields stay
/// private.
/// </summary>
internal sealed class LayoutOptions
{
    private readonly ControlSet controls;
    private readonly ControlId controlId;
    private readonly int? offsetX;
    private readonly int? offsetY;
    private readonly int? spacing;

    public int Margin { get; init; } = 52;
}
