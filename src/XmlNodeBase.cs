public class XmlNodeBase
{
}
