/// <summary>
/// Contract for handling a message together with a state object, and for transforming a message
/// into another object.
/// </summary>
internal interface IMessageHandler
{
	void Handle(object message, object state);

	object Transform(object message);
}
