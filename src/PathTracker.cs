public class PathTracker
{
}
