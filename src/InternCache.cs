public class InternCache
{
}
