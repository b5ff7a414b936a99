public class BaseRecord
{
}
