public class ErrorResult
{
}
