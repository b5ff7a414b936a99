public interface IRefreshable2
{
}
