public class CommandQueue
{
}
