public enum ParseMode
{
}
