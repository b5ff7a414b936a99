public class IncidentAnalysisViewModel
{
}
