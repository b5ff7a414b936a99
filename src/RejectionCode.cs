public class RejectionCode
{
}
