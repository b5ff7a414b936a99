public class TypeResolver
{
}
