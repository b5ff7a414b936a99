public class LaunchProfile
{
}
