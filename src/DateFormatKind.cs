public enum DateFormatKind
{
}
