public class PartyPrivacy
{
}
