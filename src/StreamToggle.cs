public class StreamToggle
{
}
