/// <summary>
/// A reader positioned on a value: Path tells where it stands, Value what it holds there (null
/// before the first value).
/// </summary>
public abstract class ResourceBase
{
    public abstract string Path { get; }

    public virtual object Value => null;
}
