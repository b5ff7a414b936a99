public class BoostOverride
{
}
