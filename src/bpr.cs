public class bpr
{
}
