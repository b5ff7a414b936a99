public class AppFeatureItem
{
}
