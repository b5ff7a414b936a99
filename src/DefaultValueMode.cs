internal enum DefaultValueMode
{
}
