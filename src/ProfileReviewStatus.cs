public enum ProfileReviewStatus
{
}
