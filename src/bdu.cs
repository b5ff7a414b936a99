public class bdu
{
}
