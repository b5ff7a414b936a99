public enum StringEscapingMode
{
}
