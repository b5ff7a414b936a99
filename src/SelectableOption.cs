public class SelectableOption
{
}
