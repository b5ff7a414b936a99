public class ChainBase
{
}
