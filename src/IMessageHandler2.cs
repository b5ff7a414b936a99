/// <summary>
/// Contravariant handler contract, so a handler of a base type also serves messages of derived
/// types.
/// </summary>
public interface IMessageHandler2<in T> : IMessageBus
{
    void Handle(T message);
}
