public interface IPageSource
{
}
