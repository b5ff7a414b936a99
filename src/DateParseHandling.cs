public class DateParseHandling
{
}
