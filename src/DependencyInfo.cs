public class DependencyInfo
{
}
