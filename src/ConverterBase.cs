public class ConverterBase
{
}
