internal enum ReferenceLoopMode
{
}
