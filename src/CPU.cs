namespace LibreHardwareMonitor.Hardware
{
    public class CPU
    {
    }
}
