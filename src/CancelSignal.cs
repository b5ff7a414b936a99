public class CancelSignal
{
}
