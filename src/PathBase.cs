public class PathBase
{
}
