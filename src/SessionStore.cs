public class SessionStore
{
}
