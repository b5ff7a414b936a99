public class CommandPreset
{
}
