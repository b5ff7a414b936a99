public class CoreTopology
{
}
