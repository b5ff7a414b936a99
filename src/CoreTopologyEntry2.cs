/// <summary>
/// A bindable row for one logical processor: the constructor sets only Index and its label, so
/// Core, Thread and the other read-only flags keep their defaults, and IsSelected raises a change
/// notice only when its value really changes, unlike the plain IsChosen.
/// </summary>
public sealed class CoreTopologyEntry2 : ObservableModel
{
    private bool isSelected;

    /// <summary>
    /// The logical processor of the given index.
    /// </summary>
    public CoreTopologyEntry2(int index)
    {
        Index = index;
        // Index 3 gives the label "CPU 3".
        TopologyLabel = "CPU " + index;
    }

    public int Index { get; }

    public int Core { get; }

    public int Thread { get; }

    public bool IsECore { get; }

    public bool ShowCoreType { get; }

    public string TopologyLabel { get; }

    public bool IsCcdTopology { get; }

    public bool IsSelected
    {
        get => isSelected;
        set
        {
            if (isSelected != value)
            {
                isSelected = value;
                SetProperty();
            }
        }
    }

    public bool IsChosen { get; set; }
}
