public class ProbeProviderBase
{
}
