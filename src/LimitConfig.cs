public class LimitConfig
{
}
