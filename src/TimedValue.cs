public class TimedValue
{
}
