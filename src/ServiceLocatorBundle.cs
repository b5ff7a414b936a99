public class ServiceLocatorBundle
{
}
