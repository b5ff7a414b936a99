/// <summary>
/// Carries a CPU name, which can be set only while the object is initialized.
/// </summary>
internal sealed class CpuInfo2
{
	private readonly string cpuName;

	private readonly ProcessorGeneration generation;

	private readonly float frequency;

	private readonly uint cpuId;

	public string CpuName { get; init; }
}
