public class CommandCategory
{
}
