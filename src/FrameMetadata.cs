public class FrameMetadata
{
}
