public enum ProbeState
{
    Succeeded,
    Failed
}
