/// <summary>
/// Names a game; the id is nullable, so a reference may have no id.
/// </summary>
public sealed class GameReference
{
    public long? Id { get; set; }

    public string Name { get; set; }
}
