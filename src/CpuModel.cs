public class CpuModel
{
}
