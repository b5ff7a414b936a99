internal static class RegistryHelper
{
    private static readonly object syncRoot = new object();
}
