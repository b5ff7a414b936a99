public class TuningTarget
{
}
