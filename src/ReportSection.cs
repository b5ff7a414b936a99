public class ReportSection
{
}
