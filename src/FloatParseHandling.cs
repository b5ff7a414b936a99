public class FloatParseHandling
{
}
