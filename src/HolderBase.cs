public class HolderBase
{
}
