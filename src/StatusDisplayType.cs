public enum StatusDisplayType
{
}
