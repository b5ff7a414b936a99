public class ProviderBase
{
}
