public class UpdateRequest
{
}
