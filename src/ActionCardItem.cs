public class ActionCardItem
{
}
