public class RequestOperation
{
}
