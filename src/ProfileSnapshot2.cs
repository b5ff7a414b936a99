public class ProfileSnapshot2
{
}
