public class ServiceBase
{
}
