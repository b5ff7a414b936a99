public abstract partial class ModelBase : System.IDisposable
{
	/// <summary>
	/// Jagged array of reader states, one row per entry; stateArray below has the same shape but is
	/// internal.
	/// </summary>
	private static readonly ModelBase.JsonReaderState[][] stateArrayTemplate;

	internal static readonly ModelBase.JsonReaderState[][] stateArray;

	private System.Collections.Generic.List<TokenBuffer> tokenStack;

	private TokenBuffer currentPosition;

	/// <summary>
	/// The reader's current position in the JsonReaderState machine.
	/// </summary>
	private ModelBase.JsonReaderState currentState;

	private alq tokenType;

	private bool closeInput;

	private bool supportMultipleContent;

	private nc dateTimeZoneHandling;

	private dew dateParseMode;

	private vl floatParseHandling;

	private air readerLimits;

	private string dateFormatString;

	private global::System.Globalization.CultureInfo culture;

	/// <summary>
	/// Abstract, so every derived class must supply this step.
	/// </summary>
	public abstract void Process();

	public string Path
	{
		get;
	}

	public string DateParseHandling
	{
		get;
		set;
	}

	/// <summary>
	/// Start, property, object, array and constructor states come first, followed by the terminal
	/// Closed and Error states.
	/// </summary>
	public void Dispose()
	{
		currentState = JsonReaderState.Closed;
		tokenType = default;
	}

	internal enum JsonReaderState
	{
		Start,
		Property,
		ObjectStart,
		Object,
		ArrayStart,
		Array,
		ConstructorStart,
		Constructor,
		Closed,
		Error
	}
}
