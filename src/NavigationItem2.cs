public class NavigationItem2
{
}
