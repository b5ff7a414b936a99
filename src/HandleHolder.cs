public class HandleHolder
{
}
