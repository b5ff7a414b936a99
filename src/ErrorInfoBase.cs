public class ErrorInfoBase
{
}
