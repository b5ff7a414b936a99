public class StartExitAction
{
}
