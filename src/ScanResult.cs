public class ScanResult
{
}
