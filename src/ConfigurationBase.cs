public class ConfigurationBase
{
}
