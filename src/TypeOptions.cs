public class TypeOptions
{
}
