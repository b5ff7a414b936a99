public class bxg
{
}
