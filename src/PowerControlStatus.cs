public enum PowerControlStatus
{
}
