public class SessionRequest
{
}
