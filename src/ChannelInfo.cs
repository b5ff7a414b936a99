public class ChannelInfo
{
}
