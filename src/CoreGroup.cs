public class CoreGroup
{
}
