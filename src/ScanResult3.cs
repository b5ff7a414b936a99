public class ScanResult3
{
}
