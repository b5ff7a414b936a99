public enum StateSource
{
}
