public class CompositeKey
{
}
