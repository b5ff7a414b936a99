public class TimerService
{
}
