public class PowerLimitSet
{
}
