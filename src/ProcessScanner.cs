public class ProcessScanner
{
}
