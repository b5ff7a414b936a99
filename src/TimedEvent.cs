public class TimedEvent
{
}
