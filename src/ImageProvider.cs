public class ImageProvider
{
}
