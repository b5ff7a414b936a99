public interface IAsyncRepository
{
}
