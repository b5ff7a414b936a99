public interface ITraceWriter
{
}
