public class RetryPolicyBase
{
}
