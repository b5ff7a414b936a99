public class ServiceRecord
{
}
