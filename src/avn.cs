public class avn
{
    public class PowerPlanInfo
    {
    }
}
