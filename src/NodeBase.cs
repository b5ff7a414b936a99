public class NodeBase
{
}
