public enum HandlingMode
{
}
