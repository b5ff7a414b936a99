public class ScanReport
{
}
