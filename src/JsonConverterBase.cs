public class JsonConverterBase
{
}
