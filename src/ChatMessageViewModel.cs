public class ChatMessageViewModel
{
}
