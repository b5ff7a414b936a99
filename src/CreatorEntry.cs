public class CreatorEntry
{
}
