public class PowerService
{
}
