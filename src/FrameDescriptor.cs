public class FrameDescriptor
{
}
