public class TuningOptions
{
}
