public interface ProblemItem
{
}
