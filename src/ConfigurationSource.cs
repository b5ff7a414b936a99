public enum ConfigurationSource
{
}
