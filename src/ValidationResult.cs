/// <summary>
/// Read-only validation outcome; of its fields, only the error text is exposed.
/// </summary>
internal readonly struct ValidationResult
{
	private readonly bool isValid;

	private readonly bool hasValue;

	private readonly double? minimum;

	private readonly double? maximum;

	private readonly string error;

	public string Error => error;
}
