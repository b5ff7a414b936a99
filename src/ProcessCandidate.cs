/// <summary>
/// Scored process match holding an executable name, a path and process info; only the name and
/// score are public.
/// </summary>
internal sealed class ProcessCandidate
{
    private readonly string _exeName;
    private readonly string _path;
    private readonly ProcessInfo _process;
    private readonly int _score;

    public string ExeName => _exeName;

    public int Score => _score;
}
