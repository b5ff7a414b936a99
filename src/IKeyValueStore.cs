/// <summary>
/// Store contract to read a value as an object or as text, and to write text.
/// </summary>
public interface IKeyValueStore
{
    object Read();

    string ReadText();

    void Write(string value);
}
