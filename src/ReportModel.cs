public class ReportModel
{
}
