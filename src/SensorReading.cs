public class SensorReading
{
}
