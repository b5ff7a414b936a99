public class bfo
{
}
