public class gfe
{
}
