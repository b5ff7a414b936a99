public interface IStoreBase
{
}
