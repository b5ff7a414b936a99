public interface IRemoteService
{
}
