/// <summary>
/// Holds object-typed getter and setter delegates plus a member type, so values can be read and
/// written untyped.
/// </summary>
internal sealed class PropertyAccessor2
{
	private System.Type memberType;

	private System.Func<object, object> getter;

	private System.Action<object, object> setter;

	public System.Func<object, object> Getter
	{
		get;
		set;
	}

	public System.Action<object, object> Setter
	{
		get;
		set;
	}
}
