public interface IEntity
{
}
