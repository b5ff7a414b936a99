public enum SensorState
{
}
