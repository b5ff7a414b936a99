public class FrameBuffer
{
}
