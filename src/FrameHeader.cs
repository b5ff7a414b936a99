public class FrameHeader
{
}
