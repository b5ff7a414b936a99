public class RegistryKeyHandle
{
}
