public class PropertyKey
{
}
