/*
 * Contract for a store keyed by IMessageBus types with parameterless constructors, plus Flush.
 */
#nullable disable
public interface IEntityStore
{
  bool Exists<T>() where T : IMessageBus, new();

  bool Remove<T>() where T : IMessageBus, new();

  bool Contains<T>(string key) where T : IMessageBus, new();

  void Flush();

  T Create<T>() where T : class, IMessageBus, new();
}
