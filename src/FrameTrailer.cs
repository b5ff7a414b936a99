public class FrameTrailer
{
}
