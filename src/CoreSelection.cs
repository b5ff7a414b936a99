public class CoreSelection
{
}
