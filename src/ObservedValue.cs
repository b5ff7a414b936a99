/*
 * Stores a keyed, versioned value with its settings category metadata.
 */
using App.Views;
public sealed partial class ObservedValue<T> : IKeyValueStore
{
public SettingsCategory Metadata;
private int version;
private string key;
private T value;
public T Value { get; set; }
}
