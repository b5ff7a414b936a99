public enum ScheduleMode
{
}
