public class ExecutionTarget
{
}
