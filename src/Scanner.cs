public class Scanner
{
}
