/// <summary>
/// Mutable struct with nine public int fields and a gqx mode, a private char buffer with a read
/// position, and a static int table with thirteen static factors that every instance shares. A copy
/// of the struct gets its own field values but still points to the same buffer array.
/// </summary>
internal struct HashState
{
    public int Low;
    public int High;
    public int Width;
    public int Height;
    public int Depth;
    public int Stride;
    public int Pitch;
    public int Rows;
    public int Columns;
    public gqx Mode;
    private char[] buffer;
    private int position;
    private static readonly int[] table;
    private static readonly int Factor1;
    private static readonly int Factor2;
    private static readonly int Factor3;
    private static readonly int Factor4;
    private static readonly int Factor5;
    private static readonly int Factor6;
    private static readonly int Factor7;
    private static readonly int Factor8;
    private static readonly int Factor9;
    private static readonly int Factor10;
    private static readonly int Factor11;
    private static readonly int Factor12;
    private static readonly int Factor13;
}
