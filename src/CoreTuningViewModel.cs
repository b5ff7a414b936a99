public class CoreTuningViewModel
{
}
