/// <summary>
/// Value type with public integer fields for year, month, day, hour, minute, second, fraction, and
/// zone hours and minutes, plus a ZoneKind. Privately it keeps a character array and an end index,
/// and statically an integer table and thirteen pattern lengths.
/// </summary>
internal struct DateTimeParser
{
    public int Year;
    public int Month;
    public int Day;
    public int Hour;
    public int Minute;
    public int Second;
    public int Fraction;
    public int ZoneHour;
    public int ZoneMinute;
    public ZoneKind Zone;
    private char[] text;
    private int end;

    private static readonly int[] Power10;
    private static readonly int PatternLength1;
    private static readonly int PatternLength2;
    private static readonly int PatternLength3;
    private static readonly int PatternLength4;
    private static readonly int PatternLength5;
    private static readonly int PatternLength6;
    private static readonly int PatternLength7;
    private static readonly int PatternLength8;
    private static readonly int PatternLength9;
    private static readonly int PatternLength10;
    private static readonly int PatternLength11;
    private static readonly int PatternLength12;
    private static readonly int PatternLength13;
}
