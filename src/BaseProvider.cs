public class BaseProvider
{
}
