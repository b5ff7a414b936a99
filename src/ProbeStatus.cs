public enum ProbeStatus
{
}
