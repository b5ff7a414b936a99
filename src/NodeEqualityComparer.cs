public class NodeEqualityComparer
{
}
