public class ProblemItem
{
}
