public class EventPayload
{
}
