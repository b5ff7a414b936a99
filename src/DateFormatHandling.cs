public class DateFormatHandling
{
}
