public class TuningOutcome
{
}
