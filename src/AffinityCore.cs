/// <summary>
/// Describes one logical processor offered for affinity choice, with its index, core and thread
/// numbers, core type and topology flags, display labels and two separately settable selection
/// states.
/// </summary>
public sealed class AffinityCore : ObservableModel
{
    public AffinityCore(int index, int core, int thread, bool isECore)
    {
        Index = index;
        Core = core;
        Thread = thread;
        IsECore = isECore;
        DisplayName = "CPU " + index;
        DisplayLabelDetailed = "CPU " + index + " (core " + core + ", thread " + thread + ")";
    }

    public int Index { get; }

    public int Core { get; }

    public int Thread { get; }

    public bool IsECore { get; }

    public bool ShowCoreType { get; }

    public string TopologyLabel { get; }

    public bool IsCcdTopology { get; }

    public string DisplayName { get; }

    public string DisplayLabelDetailed { get; }

    private bool isSelected;

    public bool IsSelected { get => isSelected; set => SetProperty(ref isSelected, value); }

    public bool IsChosen { get; set; }
}
