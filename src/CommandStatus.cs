public enum CommandStatus
{
}
