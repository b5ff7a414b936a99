public class ScoreEntry
{
    public Material.Icons.MaterialIconKind Icon { get; set; }
}
