using LibreHardwareMonitor.PawnIo;

internal sealed class SensorReading2
{
    private readonly CpuFamily _cpuFamily;
    private readonly uint? _minimum;
    private readonly uint? _maximum;
    private readonly RyzenSmuCommandRequest _request;
    private readonly uint? _currentValue;
    private readonly UintRange _range;
    private readonly bool _isSupported;
    private readonly bool _isReadable;
    private readonly bool _isWritable;
    private readonly SensorState _state;
    private readonly string _description;

    public uint? CurrentValue
    {
        get => _currentValue;
        init => _currentValue = value;
    }

    public SensorState State
    {
        get => _state;
        init => _state = value;
    }
}
