/*
 * Plain data holder for a chat-app presence event, carrying the activity, its name and the
 * application ID.
 */
using App.Views;

public sealed class ActivityInfo : EventBase
{
    public override PipeOpcode Type { get; }

    /// <summary>
    /// The setter is internal, so only code in this assembly fills the presence in.
    /// </summary>
    public Activity Presence { get; internal set; }

    public string Name { get; internal set; }

    public string ApplicationID { get; internal set; }
}
