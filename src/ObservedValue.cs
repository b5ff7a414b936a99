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

/// <summary>
/// The value's label.
/// </summary>
public string Text { get => key; set => key = value; }

public override string ToString() => key ?? ReadText();

public object Read() => Value;

public string ReadText() => Value?.ToString();

public void Write(string text)
{
Value = (T)System.ComponentModel.TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
version++;
}
}
