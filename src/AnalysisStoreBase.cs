public class AnalysisStoreBase
{
}
