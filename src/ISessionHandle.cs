public interface ISessionHandle
{
}
