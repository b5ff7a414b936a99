internal enum ScaleKind
{
}
