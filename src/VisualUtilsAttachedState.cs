public sealed class VisualUtilsAttachedState
{
}
