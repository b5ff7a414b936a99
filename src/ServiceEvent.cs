public class ServiceEvent
{
}
