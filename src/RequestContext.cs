public class RequestContext
{
}
