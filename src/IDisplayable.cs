public interface IDisplayable
{
}
