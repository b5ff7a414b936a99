public interface IRegistryAccessor2
{
}
