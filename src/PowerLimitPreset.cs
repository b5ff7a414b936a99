/// <summary>
/// Named power-limit preset with optional package power, thermal current, electrical current and
/// temperature limits, plus minimum and maximum values.
/// </summary>
internal sealed class PowerLimitPreset
{
	private readonly string _description;
	private readonly int? _packagePowerLimit;
	private readonly int? _thermalCurrentLimit;
	private readonly int? _electricalCurrentLimit;
	private readonly int? _temperatureLimit;
	private readonly int _minimumValue;
	private readonly int _maximumValue;

	public string? Name { get; init; }
}
