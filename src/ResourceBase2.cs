public class ResourceBase2
{
}
