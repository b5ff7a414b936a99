#nullable disable
public delegate void ChangeHandler(object sender, TimedEvent e);
