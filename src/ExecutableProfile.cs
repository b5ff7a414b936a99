public class ExecutableProfile
{
}
