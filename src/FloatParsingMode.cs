public enum FloatParsingMode
{
}
