public class LogWriter2
{
}
