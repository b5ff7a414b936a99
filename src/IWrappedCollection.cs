public interface IWrappedCollection
{
}
