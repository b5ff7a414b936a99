public class xx
{
}
