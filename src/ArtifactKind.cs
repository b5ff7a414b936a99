public enum ArtifactKind
{
}
