public class AdvancedReadback
{
    public int AdvancedA { get; init; }

    public int AdvancedB { get; init; }

    public bool IsDeveloperAdvancedUnified => this.AdvancedA == this.AdvancedB;
}
