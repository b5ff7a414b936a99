public class ContactResult
{
}
