public class DateTimeZoneHandling
{
}
