public class TreeNode
{
}
