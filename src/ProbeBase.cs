public class ProbeBase
{
}
