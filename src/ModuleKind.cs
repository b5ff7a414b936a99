public enum ModuleKind
{
}
