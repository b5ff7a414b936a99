internal enum NumberMode
{
}
