public class ObjectFactoryHost
{
}
