public class TokenBuffer
{
}
