public class ValueFormatters
{
}
