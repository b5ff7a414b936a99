public class RunRecovery
{
}
