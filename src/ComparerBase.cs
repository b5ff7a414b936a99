public class ComparerBase
{
}
