// Stand-in for the LibreHardwareMonitor library (sensors and the PawnIO kernel driver): a device
// library is not rebuilt; these are the types the program names, for a machine without sensors.
namespace LibreHardwareMonitor.Hardware
{
    public class Computer
    {
    }

    public interface IVisitor
    {
    }

    public enum SensorType
    {
        Voltage,
        Current,
        Power,
        Clock,
        Temperature,
        Load,
        Frequency,
        Fan,
        Flow,
        Control,
        Level,
        Factor,
        Data,
        SmallData,
        Throughput,
        TimeSpan,
        Energy,
        Noise,
        Conductivity,
        Humidity,
    }
}

namespace LibreHardwareMonitor.Hardware.CPU
{
    internal static class NamespaceMarker
    {
    }
}

namespace LibreHardwareMonitor.PawnIo
{
    public class PawnIo
    {
    }

    /// <summary>
    /// Stands in for the SMU mailbox of a Ryzen processor (no driver, no device): it keeps the
    /// values written to it, so that what the program applies can be read back. A request with two
    /// arguments writes the second under its command and first argument (the core selector); a
    /// request with one argument reads that value back.
    /// </summary>
    public class RyzenSmu
    {
        private readonly System.Collections.Generic.Dictionary<(uint, uint), uint> values = new System.Collections.Generic.Dictionary<(uint, uint), uint>();

        public RyzenSmu(int coreCount)
        {
            CoreCount = coreCount;
        }

        public int CoreCount { get; }

        public RyzenSmuCommandResult Execute(RyzenSmuCommandRequest request)
        {
            lock (values)
            {
                (uint, uint) key = (request.Command, request.Arguments[0]);
                if (request.Arguments.Length > 1)
                    values[key] = request.Arguments[1];
                values.TryGetValue(key, out uint value);
                return new RyzenSmuCommandResult { Arguments = new[] { request.Arguments[0], value } };
            }
        }
    }

    public class RyzenSmuCommandRequest
    {
        public uint Command { get; init; }

        public uint[] Arguments { get; init; }
    }

    public class RyzenSmuCommandResult
    {
        public uint[] Arguments { get; init; }
    }

    public enum RyzenSmuCommandStatus
    {
    }

    public enum RyzenSmuResponseStatus
    {
    }
}
