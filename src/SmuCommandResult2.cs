public class SmuCommandResult2
{
}
