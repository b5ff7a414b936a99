public class ScheduleSettings
{
}
