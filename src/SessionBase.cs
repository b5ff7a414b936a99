public class SessionBase
{
}
