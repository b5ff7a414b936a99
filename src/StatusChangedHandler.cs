public class StatusChangedHandler
{
}
