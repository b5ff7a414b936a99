public class hme
{
    public bool CanReadState { get; init; }

    public enum Backend
    {
        Pmf,
        AcpiPerCpu,
    }
}
