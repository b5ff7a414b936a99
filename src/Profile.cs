public class Profile
{
}
