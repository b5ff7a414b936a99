public enum ObjectCreationKind
{
}
