public class ConfirmPage2
{
}
