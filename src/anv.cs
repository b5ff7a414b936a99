public class anv
{
}
