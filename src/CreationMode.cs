public enum CreationMode
{
}
