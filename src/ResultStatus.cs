public enum ResultStatus
{
}
