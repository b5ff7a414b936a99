public class LogWriter
{
}
