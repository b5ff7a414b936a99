public class ScoreEntry
{
}
