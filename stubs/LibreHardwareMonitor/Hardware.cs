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

    public class RyzenSmu
    {
    }

    public class RyzenSmuCommandRequest
    {
    }

    public class RyzenSmuCommandResult
    {
    }

    public enum RyzenSmuCommandStatus
    {
        Ok,
        Failed,
    }

    public enum RyzenSmuResponseStatus
    {
        Ok,
        Failed,
    }
}
