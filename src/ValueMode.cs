public enum ValueMode
{
}
