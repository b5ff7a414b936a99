public class NetworkSettings
{
}
