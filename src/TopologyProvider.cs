public class TopologyProvider
{
}
