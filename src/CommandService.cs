public class CommandService
{
}
