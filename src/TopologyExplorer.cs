public class TopologyExplorer
{
}
