/// <summary>
/// Holds reflection handles, namely a method, a target type and an assembly, along with delegates
/// built around them. The handler, getter, setter, invoker, factory and converter are
/// ConverterDelegate&lt;object, object&gt;, and the key, value and item accessors are
/// Func&lt;object, object&gt;. It also keeps a static field of its own type and a static lock
/// object. The six ConverterDelegate properties have private setters, so only this class can
/// replace them.
/// </summary>
internal sealed class ReflectionCache2
{
	private static readonly object syncLock;

	private static ReflectionCache2 instance;

	private System.Reflection.MethodInfo method;

	[ReflectionUsage(AccessKind.PublicConstructors)]
	private System.Type targetType;

	private System.Reflection.Assembly assembly;

	private ConverterDelegate<object, object> handler;

	private ConverterDelegate<object, object> setter;

	private ConverterDelegate<object, object> getter;

	private ConverterDelegate<object, object> invoker;

	private ConverterDelegate<object, object> factory;

	private System.Func<object, object> keyAccessor;

	private System.Func<object, object> valueAccessor;

	private System.Func<object, object> itemAccessor;

	private ConverterDelegate<object, object> converter;

	public ConverterDelegate<object, object> Handler
	{
		get;
		private set;
	}

	public ConverterDelegate<object, object> Setter
	{
		get;
		private set;
	}

	public ConverterDelegate<object, object> Getter
	{
		get;
		private set;
	}

	public ConverterDelegate<object, object> Invoker
	{
		get;
		private set;
	}

	public ConverterDelegate<object, object> Factory
	{
		get;
		private set;
	}

	public ConverterDelegate<object, object> Converter
	{
		get;
		private set;
	}
}
