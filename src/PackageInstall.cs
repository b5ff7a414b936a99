public class PackageInstall
{
}
