public class bdh
{
}
