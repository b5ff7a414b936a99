public class PowerTuningAgent
{
}
