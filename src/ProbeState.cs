public enum ProbeState
{
}
