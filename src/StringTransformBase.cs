public class StringTransformBase
{
}
