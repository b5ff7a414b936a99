public class ScanTarget
{
}
