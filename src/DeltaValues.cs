/// <summary>
/// Holds a labelled pair of before and after values with their absolute and percentage change,
/// format and unit; only Before and After are exposed, both nullable and init-only.
/// </summary>
internal sealed class DeltaValues
{
    private readonly string label;

    private readonly double? beforeValue;

    private readonly double? afterValue;

    private readonly double? delta;

    private readonly double? deltaPercent;

    private readonly ValueFormat format;

    private readonly ValueUnit unit;

    public double? Before
    {
        get;

        init;
    }

    public double? After
    {
        get;

        init;
    }
}
