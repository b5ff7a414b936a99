public enum TypeNameMode
{
}
