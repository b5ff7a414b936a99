public class hme
{
    public enum Backend
    {
        Pmf,
        AcpiPerCpu,
    }
}
