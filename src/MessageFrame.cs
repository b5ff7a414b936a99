public class MessageFrame
{
}
