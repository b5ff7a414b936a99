public class MeasurementResult
{
}
