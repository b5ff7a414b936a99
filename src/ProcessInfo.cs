public class ProcessInfo
{
}
