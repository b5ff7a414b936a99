public interface IRegistryAccess2
{
}
