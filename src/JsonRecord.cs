/// <summary>
/// Pairs a Guid identifier with a JSON string.
/// </summary>
internal sealed class JsonRecord
{
	private System.Guid wvk;

	private string wvl;

	public System.Guid Id
	{
		get;
		set;
	}

	public string Json
	{
		get;
		set;
	}
}
