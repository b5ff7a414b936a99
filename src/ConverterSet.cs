public class ConverterSet
{
}
