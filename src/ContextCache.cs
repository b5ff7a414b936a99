public class ContextCache
{
}
