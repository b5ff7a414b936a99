/// <summary>
/// Observable label-value pair where only Value changes, and only from inside this assembly.
/// </summary>
internal sealed class MetricInfo : ObservableModel
{
	public string Label { get; }

	public bool HasSeparator { get; }

	public string Value { get; internal set; }
}
