public class EfficiencyValue
{
}
