public class NotifyEventArgs
{
}
