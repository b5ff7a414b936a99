public class ActionItem
{
}
