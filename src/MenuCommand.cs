public class MenuCommand
{
}
