public class AffinityMask2
{
}
