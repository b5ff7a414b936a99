public class bgl
{
}
