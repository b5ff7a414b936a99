public interface IResolver2
{
}
