public class SensorReadingParser
{
}
