public class CoreTopology2
{
}
