/// <summary>
/// Handler signature that receives the sender and an app event entry.
/// </summary>
public delegate void ProgressTracker(object sender, AppEventEntry entry);
