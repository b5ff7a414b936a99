public class AuthClient
{
}
