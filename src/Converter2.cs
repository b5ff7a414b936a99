public class Converter2
{
}
