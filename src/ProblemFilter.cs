public interface ProblemFilter
{
}
