public class ResponseBase
{
}
