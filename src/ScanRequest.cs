public class ScanRequest
{
}
