public class SessionController
{
}
