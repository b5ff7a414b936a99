public class TraceWriter
{
}
