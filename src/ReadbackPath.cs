public class ReadbackPath
{
    public bool CanReadState { get; init; }

    public enum Backend
    {
        Pmf,
        AcpiPerCpu,
    }
}
