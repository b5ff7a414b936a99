public class TypeCache
{
}
