public class CommandEventArgs
{
}
