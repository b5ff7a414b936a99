/// <summary>
/// Event-handler delegate taking the sender and a NotifyEventArgs, returning nothing.
/// </summary>
public delegate void NotifyHandler(object sender, NotifyEventArgs e);
