public class LatencyTable
{
}
