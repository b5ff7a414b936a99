public class FloatFormat
{
}
