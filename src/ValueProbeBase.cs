/// <summary>
/// Abstract bool value holder whose subclasses supply initialize and terminate hooks and a name.
/// </summary>
public abstract class ValueProbeBase : ValueHolder<bool>
{
    protected abstract void OnInitialize();

    protected abstract void OnTerminate();

    protected string Name { get; set; }
}
