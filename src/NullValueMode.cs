internal enum NullValueMode
{
}
