public class CoreItem
{
}
