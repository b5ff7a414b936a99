public class ServiceComponent
{
}
