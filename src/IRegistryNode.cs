public interface IRegistryNode
{
}
