public class AffinityMask
{
}
