public enum ReferenceMode
{
}
