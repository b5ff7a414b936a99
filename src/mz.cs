public class mz
{
}
