public class ExtractorInfo
{
}
