public class TypeInfoProvider
{
}
