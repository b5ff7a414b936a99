public class TopologyFilter
{
}
