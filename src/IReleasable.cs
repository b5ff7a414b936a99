public interface IReleasable
{
}
