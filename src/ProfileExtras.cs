public class ProfileExtras
{
}
