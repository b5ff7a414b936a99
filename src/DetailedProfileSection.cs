public class DetailedProfileSection
{
}
