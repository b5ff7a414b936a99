public class RunWindow
{
}
