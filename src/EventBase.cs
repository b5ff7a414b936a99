using App.Views;

public abstract class EventBase
{
    public abstract PipeOpcode Type { get; }
}
