public class ProcessLauncher
{
}
