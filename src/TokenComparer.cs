public class TokenComparer
{
}
