/// <summary>
/// Holds MetricEntry, one measurement with a name, sequence number, message, factor and core count,
/// serialized under the keys n, s, m, f and c.
/// </summary>
public static class ProcessMetrics
{
    public sealed class MetricEntry
    {
        private string name;
        private int sequence;
        private string message;
        private double factor;
        private int cores;

        [SerializedName("n")]
        public string Name { get => name; set => name = value; }
        [SerializedName("s")]
        public int Sequence { get => sequence; set => sequence = value; }
        [SerializedName("m")]
        public string Message { get => message; set => message = value; }
        [SerializedName("f")]
        public double Factor { get => factor; set => factor = value; }
        [SerializedName("c")]
        public int Cores { get => cores; set => cores = value; }
    }
}
