public class Credentials
{
}
