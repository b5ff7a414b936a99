public class PropertiesClass
{
}
