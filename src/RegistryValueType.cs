public enum RegistryValueType
{
}
