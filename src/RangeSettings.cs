public class RangeSettings
{
}
