public class SensorCollection
{
}
