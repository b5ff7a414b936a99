public class SessionContext
{
}
