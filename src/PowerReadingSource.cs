public enum PowerReadingSource
{
}
