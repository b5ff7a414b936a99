public class ReplaceSettings
{
}
