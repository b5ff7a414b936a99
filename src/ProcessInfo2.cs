public class ProcessInfo2
{
}
