public class ConfigName
{
}
