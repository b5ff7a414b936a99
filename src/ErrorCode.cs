public class ErrorCode
{
}
