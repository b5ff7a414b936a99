public class RuntimePackageInfo
{
}
