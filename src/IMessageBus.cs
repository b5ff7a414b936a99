public interface IMessageBus
{
}
