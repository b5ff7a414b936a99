public class ResourceBase
{
}
