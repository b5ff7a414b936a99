public class DefaultHandling
{
}
