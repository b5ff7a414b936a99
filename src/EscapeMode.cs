public enum EscapeMode
{
}
