/// <summary>
/// Watches processes for the process view model; GetDefault hands out the one shared instance.
/// </summary>
public sealed class ProcessWatcher
{
    private static readonly ProcessWatcher defaultWatcher = new ProcessWatcher();

    public static ProcessWatcher GetDefault() => defaultWatcher;
}
