public class HttpJsonClient
{
}
