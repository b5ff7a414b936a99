public class SystemInfo2
{
}
