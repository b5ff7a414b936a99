public class DetectionPatterns
{
}
