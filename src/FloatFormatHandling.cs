public class FloatFormatHandling
{
}
