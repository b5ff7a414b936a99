public class SpeedTestViewModel
{
}
