public class ThrottleSettings
{
}
