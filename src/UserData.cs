public class UserData
{
}
