public class JsonStreamReader
{
}
