public class PboCandidate
{
}
