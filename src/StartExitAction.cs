/// <summary>
/// A program to run when a rule's process starts or exits.
/// </summary>
public class StartExitAction
{
    public string Path { get; set; }

    public string Arguments { get; set; }
}
