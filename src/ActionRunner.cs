public class ActionRunner
{
}
