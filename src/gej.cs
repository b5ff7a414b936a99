public class gej
{
}
