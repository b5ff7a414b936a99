internal sealed class ProbeService
{
    private readonly AmdPboTuningRunner runner;
}
