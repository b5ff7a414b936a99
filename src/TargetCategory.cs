public class TargetCategory
{
}
