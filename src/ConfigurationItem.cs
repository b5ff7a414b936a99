/// <summary>
/// Component exposing settable RetryPolicy3 Options, with a private field of the same type.
/// </summary>
internal sealed class ConfigurationItem : ComponentBase
{
	private RetryPolicy3 _previousOptions;

	public RetryPolicy3 Options { get; set; }

	public override App.Views.BsonType Type => App.Views.BsonType.Object;
}
