public abstract class NamedValueBase : ValueHolder<string>
{
    protected abstract void ApplyName(string value);

    protected string Name { get; set; }
}
