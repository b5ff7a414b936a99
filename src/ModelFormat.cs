public enum ModelFormat
{
    OptIn,
}
