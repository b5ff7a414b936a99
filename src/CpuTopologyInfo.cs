public class CpuTopologyInfo
{
}
