/// <summary>
/// One snapshot in a comparison: the column's name and date, and the snapshot.
/// </summary>
public class ProfileSnapshot2
{
    public string Name { get; set; }

    public string DateCreated { get; set; }

    public bool IsBaseline { get; set; }

    internal CloudState State { get; set; }
}
