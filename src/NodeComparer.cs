public class NodeComparer
{
}
