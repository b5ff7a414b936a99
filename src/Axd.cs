/// <summary>
/// Event-handler signature that takes a sender and CommandEventArgs.
/// </summary>
public delegate void CommandHandler(object sender, CommandEventArgs e);
