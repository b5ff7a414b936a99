public class HttpApiClient
{
}
