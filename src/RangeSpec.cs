public class RangeSpec
{
}
