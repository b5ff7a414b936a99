public class PlanStep
{
}
