public class ConverterCollection
{
}
