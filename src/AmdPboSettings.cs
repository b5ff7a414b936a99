public class AmdPboSettings
{
}
