/// <summary>
/// Represents one benchmark run in a list: its name, secondary text, an icon taken from its score
/// entry, and flags for upload, publication, selection and selection for comparison. Two derived
/// flags combine upload and publication: the publish action shows only for a run that is uploaded
/// but not yet published, and a run counts as completed once either flag is set.
/// </summary>
internal sealed class BenchmarkTest : ObservableModel
{
    private string name;

    private bool isUploaded;

    private bool isPublished;

    private bool isSelected;

    private bool isSelectedForComparison;

    private readonly ScoreEntry entry;

    private readonly string secondaryText;

    public BenchmarkTest(string name = null, string secondaryText = null, ScoreEntry entry = null)
    {
        this.name = name;
        this.secondaryText = secondaryText;
        this.entry = entry ?? new ScoreEntry();
    }

    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            SetProperty(ref name, value);
        }
    }

    public string SecondaryText => secondaryText;

    /// <summary>
    /// Read from the score entry on every access, so it always reflects that entry's current icon.
    /// </summary>
    public Material.Icons.MaterialIconKind ProfileIcon => entry.Icon;

    public bool IsUploaded
    {
        get
        {
            return isUploaded;
        }

        // The upload, publication and selection flags can only be set inside the assembly, while
        // selection for comparison has a public setter.
        internal set
        {
            if (SetProperty(ref isUploaded, value))
            {
                OnPropertyChanged(nameof(IsPublicationActionVisible));
                OnPropertyChanged(nameof(IsCompleted));
            }
        }
    }

    public bool IsPublished
    {
        get
        {
            return isPublished;
        }

        internal set
        {
            if (SetProperty(ref isPublished, value))
            {
                OnPropertyChanged(nameof(IsPublicationActionVisible));
                OnPropertyChanged(nameof(IsCompleted));
            }
        }
    }

    /// <summary>
    /// For example, uploaded true and published false gives true; after publication it turns false
    /// even though the run stays uploaded.
    /// </summary>
    public bool IsPublicationActionVisible => isUploaded && !isPublished;

    public bool IsCompleted => IsUploaded || IsPublished;

    public bool IsSelected
    {
        get
        {
            return isSelected;
        }

        internal set
        {
            SetProperty(ref isSelected, value);
        }
    }

    public bool IsSelectedForComparison
    {
        get
        {
            return isSelectedForComparison;
        }

        set
        {
            SetProperty(ref isSelectedForComparison, value);
        }
    }
}
