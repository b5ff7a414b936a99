public class ServiceBinder
{
}
