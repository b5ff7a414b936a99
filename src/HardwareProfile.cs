internal sealed class HardwareProfile
{
    private readonly ushort deviceId;
    private readonly byte family;
    private readonly byte model;
    private readonly byte stepping;
    private readonly bool? supported;
    private readonly ulong? mask1;
    private readonly ulong? mask2;
    private readonly double? minValue;
    private readonly double? maxValue;
    private readonly long timestamp;
    private readonly double score;
    private readonly double? lowerBound;
    private readonly double? upperBound;
    private readonly bool isValid;
    private readonly string description;
    private readonly ulong? value1;
    private readonly ulong? value2;
    private readonly ulong? value3;
    private readonly ulong? value4;
    private readonly ulong? value5;
}
