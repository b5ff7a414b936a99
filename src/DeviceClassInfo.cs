/// <summary>
/// Plain mutable holder of a device class's id, name and class name.
/// </summary>
internal sealed class DeviceClassInfo
{
	public string Id { get; set; }

	public string Name { get; set; }

	public string ClassName { get; set; }
}
