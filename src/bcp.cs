public class bcp
{
}
