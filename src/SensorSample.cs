public class SensorSample
{
}
