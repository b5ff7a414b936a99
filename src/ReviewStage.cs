public enum ReviewStage
{
    Unavailable,
}
