public class azz
{
}
