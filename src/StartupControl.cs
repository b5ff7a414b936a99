public class StartupControl
{
}
