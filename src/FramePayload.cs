public class FramePayload
{
}
