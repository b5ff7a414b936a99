public interface IRemoteClient2
{
}
