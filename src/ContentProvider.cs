public class ContentProvider
{
}
