public class GaugeControl
{
}
