public class bex
{
}
