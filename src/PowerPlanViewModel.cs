public class PowerPlanViewModel
{
}
