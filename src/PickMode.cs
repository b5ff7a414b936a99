public enum PickMode
{
}
