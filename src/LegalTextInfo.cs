public class LegalTextInfo
{
}
