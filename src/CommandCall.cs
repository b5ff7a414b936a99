public class CommandCall
{
}
