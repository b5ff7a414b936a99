/// <summary>
/// Mutable description of one driver. Its id, name, status and driver name are get/set properties
/// that store whatever they are given, with no checks or change notification.
/// </summary>
internal sealed class DriverEntry
{
	private string id;

	private string name;

	private string status;

	private string driverName;

	private string provider;

	private string version;

	private string path;

	public string Id
	{
		get
		{
			return id;
		}
		set
		{
			id = value;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}

	public string DriverName
	{
		get
		{
			return driverName;
		}
		set
		{
			driverName = value;
		}
	}
}
