public class RenewalContext
{
}
