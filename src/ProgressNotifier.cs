public class ProgressNotifier
{
}
