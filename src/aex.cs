public class aex
{
}
