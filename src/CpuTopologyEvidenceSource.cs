public enum CpuTopologyEvidenceSource
{
}
