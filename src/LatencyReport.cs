public class LatencyReport
{
}
