/*
 * A notice of an autorun change carrying its event payload; Event can only be set within the
 * assembly.
 */
using App.Views;

public sealed class AutorunChangeNotice : ConfigBase2
{
    public override MessageType Type { get; }

    public EventPayload Event { get; internal set; }
}
