namespace NvidiaX
{
    public class GfeGRID
    {
    }
}
