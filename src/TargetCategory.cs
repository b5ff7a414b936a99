public enum TargetCategory
{
}
