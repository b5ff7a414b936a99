/// <summary>
/// Pairs a named, described bit mask with a checkable state. Name, Mask and Description are fixed
/// at construction.
/// </summary>
public sealed class FlagOption : NotifyingModel
{
    public FlagOption(string name, ulong mask, string description)
    {
        Name = name;
        Mask = mask;
        Description = description;
    }

    public string Name { get; }

    public ulong Mask { get; }

    public string Description { get; }

    private bool isChecked;

    public bool IsChecked { get => isChecked; set => Set(ref isChecked, value); }
}
