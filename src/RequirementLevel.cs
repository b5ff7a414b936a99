public enum RequirementLevel
{
}
