/// <summary>
/// Pairs an executable's file name with its directory, both freely settable.
/// </summary>
internal sealed class ExecutableInfo : TextCache
{
    private string _value;

    public string ExeName { get; set; }
    public string ExeDir { get; set; }
}
