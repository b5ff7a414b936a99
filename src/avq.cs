public class avq
{
}
