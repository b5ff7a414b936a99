public class TuningContext
{
}
