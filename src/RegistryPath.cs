public class RegistryPath
{
}
