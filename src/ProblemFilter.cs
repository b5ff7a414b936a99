public class ProblemFilter
{
}
