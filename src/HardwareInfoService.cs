public class HardwareInfoService
{
}
