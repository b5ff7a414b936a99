public enum QualificationState
{
}
