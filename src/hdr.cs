public class hdr
{
}
