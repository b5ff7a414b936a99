public class SessionStore2
{
}
