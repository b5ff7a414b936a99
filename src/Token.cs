public class Token
{
}
