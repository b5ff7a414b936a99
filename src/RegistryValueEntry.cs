public class RegistryValueEntry
{
}
