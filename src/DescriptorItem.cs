/*
 * A descriptor that reports the default MessageType value as its type.
 */
using App.Views;

public sealed class DescriptorItem : DescriptorBase
{
	public override MessageType Type => default(MessageType);
}
