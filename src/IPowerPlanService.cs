public interface IPowerPlanService
{
}
