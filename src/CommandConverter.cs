public class CommandConverter
{
}
