public enum FormattingMode
{
}
