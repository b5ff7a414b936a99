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

public object Read() => Value;

public string ReadText() => Value?.ToString();

public void Write(string text)
{
Value = (T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
version++;
}
}
