public class ServiceItem
{
}
