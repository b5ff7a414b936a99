public class beu
{
}
