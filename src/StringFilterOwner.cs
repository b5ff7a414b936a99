public class StringFilterOwner
{
}
