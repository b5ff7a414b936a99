public class NavigatorBase
{
}
