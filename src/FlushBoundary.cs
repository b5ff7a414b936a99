public class FlushBoundary
{
}
