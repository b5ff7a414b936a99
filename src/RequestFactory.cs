public class RequestFactory
{
}
