public class GroupItem
{
}
