public class PresenceActivity
{
}
