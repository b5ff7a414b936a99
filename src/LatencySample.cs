public class LatencySample
{
}
