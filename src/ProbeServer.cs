public class ProbeServer
{
}
