public enum ItemSource
{
}
