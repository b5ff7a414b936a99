public class SensorSettings
{
}
