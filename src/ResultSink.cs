public class ResultSink
{
}
