public enum NavigationMode
{
}
