public interface IKeyValidator
{
}
