public class AppliedVector
{
}
