public class Conversation
{
}
