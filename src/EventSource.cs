public enum EventSource
{
}
