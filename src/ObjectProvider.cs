public class ObjectProvider
{
}
