/// <summary>
/// Describes one processor core by id, processor group, core, logical and package indices,
/// efficiency class, and SMT, parked and active flags; only Id is exposed.
/// </summary>
internal sealed class CoreSource
{
    private readonly uint coreId;

    private readonly ushort groupNumber;

    private readonly byte coreIndex;

    private readonly byte efficiencyClass;

    private readonly byte logicalIndex;

    private readonly byte packageIndex;

    private readonly bool isSmt;

    private readonly bool isParked;

    private readonly bool isActive;

    public uint Id
    {
        get;

        init;
    }
}
