public class ReasonCode
{
}
