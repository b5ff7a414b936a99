using System;

internal sealed class SensorSnapshot2
{
    private readonly DateTime timestamp;
    private readonly float? value1;
    private readonly float? value2;
    private readonly float? value3;
    private readonly float? value4;
    private readonly float? value5;
    private readonly float? value6;
    private readonly float? value7;
    private readonly string source;
    private readonly string name;
    private readonly string description;
    private readonly long? count1;
    private readonly long? count2;
    private readonly DateTime? lastUpdated;
    private readonly double? ratio;
    private readonly string note;
    private readonly bool isValid;
}
