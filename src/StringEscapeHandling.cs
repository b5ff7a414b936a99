public class StringEscapeHandling
{
}
