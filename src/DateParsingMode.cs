public enum DateParsingMode
{
}
