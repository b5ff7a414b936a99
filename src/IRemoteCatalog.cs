public interface IRemoteCatalog
{
}
