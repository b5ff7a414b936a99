public class RegistryItem
{
}
