public class InstallError
{
}
