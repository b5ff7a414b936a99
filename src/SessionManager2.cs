public class SessionManager2
{
}
